using QuaneniaSoftware.Compatibility;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

	/// <summary>
	/// Represents the base class for a series of values in a micro chart.
	/// </summary>
	public abstract class MicroSeriesBase : Control {

		/// <summary>
		/// Identifies the <see cref="Index"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IndexProperty = DependencyPropertyEx.Register("Index", typeof(int), typeof(MicroSeriesBase), new FrameworkPropertyMetadata(-1));

		/// <summary>
		/// Identifies the <see cref="ItemsSource"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ItemsSourceProperty = DependencyPropertyEx.Register("ItemsSource", typeof(object), typeof(MicroSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Called when a property value that affects the plot is changed on a series.
		/// </summary>
		/// <param name="d">The series.</param>
		/// <param name="e">The event data.</param>
		internal static void OnSeriesPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var series = d as MicroSeriesBase;
			if (series != null)
				series.Refresh();
		}

		/// <summary>
		/// Gets the index of the series in its chart.
		/// </summary>
		/// <value>The index, or <c>-1</c> when the series belongs to no chart.</value>
		public int Index {
			get { return (int)this.GetValue(MicroSeriesBase.IndexProperty); }
			internal set { this.SetValue(MicroSeriesBase.IndexProperty, value); }
		}

		/// <summary>
		/// Gets or sets the source of the series' items.
		/// </summary>
		/// <value>
		/// An <see cref="System.Collections.IEnumerable"/> of items, or a string of numbers separated by semicolons such as <c>"1;2;3"</c>.
		/// </value>
		public object ItemsSource {
			get { return this.GetValue(MicroSeriesBase.ItemsSourceProperty); }
			set { this.SetValue(MicroSeriesBase.ItemsSourceProperty, value); }
		}

		/// <summary>
		/// Gets the orientation along which the series' categories run.
		/// </summary>
		/// <value>
		/// <see cref="Orientation.Horizontal"/> when the categories run along the X-axis and the values along the Y-axis;
		/// <see cref="Orientation.Vertical"/> when they run the other way.
		/// </value>
		public virtual Orientation LogicalOrientation {
			get { return Orientation.Horizontal; }
		}

		/// <summary>
		/// Refreshes the chart that shows the series.
		/// </summary>
		public abstract void Refresh();

		/// <summary>
		/// Gets the number of series in the chart that shows the series.
		/// </summary>
		public int SeriesCount { get; internal set; }

	}

}
