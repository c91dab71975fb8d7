using QuaneniaSoftware.Compatibility;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

	/// <summary>
	/// Represents the base class for a micro chart whose series are styled through a <see cref="MicroSeriesStyleSelector"/>.
	/// </summary>
	public abstract class MicroChartBase : Control {

		/// <summary>
		/// Identifies the <see cref="SeriesStyleSelector"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SeriesStyleSelectorProperty = DependencyPropertyEx.Register("SeriesStyleSelector", typeof(MicroSeriesStyleSelector), typeof(MicroChartBase), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));

		/// <summary>
		/// Called when a property value that affects the plot is changed on a chart.
		/// </summary>
		/// <param name="d">The chart.</param>
		/// <param name="e">The event data.</param>
		protected static void OnChartPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var chart = d as MicroChartBase;
			if (chart != null)
				chart.Refresh();
		}

		/// <summary>
		/// When overridden in a derived class, updates the micro chart visual.
		/// </summary>
		public abstract void Refresh();

		/// <summary>
		/// Gets or sets the <see cref="MicroSeriesStyleSelector"/> that selects the styles of the series' parts.
		/// </summary>
		/// <value>A <see cref="MicroSeriesStyleSelector"/>, or <c>null</c> to draw the series with their own styles.</value>
		public MicroSeriesStyleSelector SeriesStyleSelector {
			get { return (MicroSeriesStyleSelector)this.GetValue(MicroChartBase.SeriesStyleSelectorProperty); }
			set { this.SetValue(MicroChartBase.SeriesStyleSelectorProperty, value); }
		}

	}

}
