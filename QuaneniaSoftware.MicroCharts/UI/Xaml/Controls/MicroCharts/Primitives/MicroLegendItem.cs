using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
	/// <summary>
	/// Encapsulates logic used to manage a microLegendItem style within a <see cref="MicroLegend"/>.
	/// </summary>
	public class MicroLegendItem {
		/// <summary>
		/// Gets the <see cref="Style"/> such as a default series color, whose <see cref="T:Style.Setters"/> need to be applied to an item in the legend.
		/// </summary>
		/// <value>The style of the legend item.</value>
		public Style MarkerStyle { get; internal set; }

		/// <summary>
		/// Gets the text of the legend, such as the name of the data series.
		/// </summary>
		/// <value>The text of the legend item.</value>
		public string Text { get; internal set; }
	}
}
