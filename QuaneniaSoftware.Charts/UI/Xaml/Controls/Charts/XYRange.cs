using System;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Represents a band across the plot between two values of the axis whose
	/// <see cref="XYAxisBase.Ranges"/> hold it, filled with the range's <see cref="Control.Background"/>.
	/// </summary>
	/// <remarks>
	/// A range also widens its axis so that both bounds are shown.
	/// </remarks>
	public class XYRange : Control, IRefreshable {

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(object), typeof(XYRange), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(object), typeof(XYRange), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="Orientation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(XYRange), new PropertyMetadata(Orientation.Horizontal, OnPropertyChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="XYRange"/> class.
		/// </summary>
		public XYRange() {
			this.DefaultStyleKey = typeof(XYRange);
			this.RegisterPropertyChangedCallback(Control.BackgroundProperty, (sender, property) => this.Refresh());
		}

		private static void OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
			((XYRange)sender).Refresh();
		}

		/// <summary>
		/// Raises the <see cref="Refreshed"/> event.
		/// </summary>
		internal void Refresh() {
			var handler = this.Refreshed;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Gets or sets the upper bound of the range, in the axis' value type.
		/// </summary>
		public object Maximum {
			get { return this.GetValue(MaximumProperty); }
			set { this.SetValue(MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the lower bound of the range, in the axis' value type.
		/// </summary>
		public object Minimum {
			get { return this.GetValue(MinimumProperty); }
			set { this.SetValue(MinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the orientation of the band: horizontal for a range of Y values, vertical for a range of X values.
		/// </summary>
		public Orientation Orientation {
			get { return (Orientation)this.GetValue(OrientationProperty); }
			set { this.SetValue(OrientationProperty, value); }
		}

		/// <summary>
		/// Occurs when a property that changes the plot has changed.
		/// </summary>
		public event EventHandler Refreshed;
	}
}
