using QuaneniaSoftware.Compatibility;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Represents a qualitative range, such as "poor", "satisfactory" or "good", shaded behind the measures of a <see cref="MicroBulletGraph"/>.
	/// </summary>
	/// <remarks>
	/// The range runs from the graph's minimum up to <see cref="Value"/>; its <see cref="Control.Background"/>, when set,
	/// takes the place of the shade made from the graph's theme color.
	/// </remarks>
	public class MicroQualitativeRange : Control {

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyPropertyEx.Register("Value", typeof(double), typeof(MicroQualitativeRange), new FrameworkPropertyMetadata(Double.NaN, OnRangePropertyValueChanged));

		private MicroBulletGraph chart;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroQualitativeRange"/> class.
		/// </summary>
		public MicroQualitativeRange() {
			this.DefaultStyleKey = typeof(MicroQualitativeRange);
		}

		/// <summary>
		/// Called when a range dependency property value has changed.
		/// </summary>
		/// <param name="d">The range.</param>
		/// <param name="e">The event data.</param>
		private static void OnRangePropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var range = d as MicroQualitativeRange;
			if ((range != null) && (range.chart != null))
				range.chart.Refresh();
		}

		/// <summary>
		/// Gets the <see cref="MicroBulletGraph"/> that owns this object.
		/// </summary>
		public MicroBulletGraph Chart {
			get { return this.chart; }
			// Set by the owning collection while it adds or removes the range.
			internal set { this.chart = value; }
		}

		/// <summary>
		/// Gets or sets the value at which the range ends.
		/// </summary>
		/// <value>The end value, or <see cref="Double.NaN"/> for a range that reaches the graph's maximum. The default is <see cref="Double.NaN"/>.</value>
		public double Value {
			get { return (double)this.GetValue(MicroQualitativeRange.ValueProperty); }
			set { this.SetValue(MicroQualitativeRange.ValueProperty, value); }
		}

	}

}
