using Windows.UI.Xaml.Media;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes
{
	/// <summary>
	/// Represents a container for a palette of brushes for a series.
	/// </summary>
	public class SeriesPaletteData : PaletteData
	{
	    /// <summary>
		/// Gets or sets the horizontal orientation area fill <see cref="Brush"/> for the series.
		/// </summary>
		public Brush AreaHorizontalBrush { get; set; }

	    /// <summary>
		/// Gets or sets the vertical orientation area fill <see cref="Brush"/> for the series.
		/// </summary>
		public Brush AreaVerticalBrush { get; set; }

		/// <summary>
		/// Gets or sets the horizontal orientation bar fill <see cref="Brush"/> for the series.
		/// </summary>
		public Brush BarHorizontalBrush { get; set; }

		/// <summary>
		/// Gets or sets the vertical orientation bar fill <see cref="Brush"/> for the series.
		/// </summary>
		public Brush BarVerticalBrush { get; set; }

		/// <summary>
		/// Gets or sets the optional custom border <see cref="Brush"/> for the series.
		/// </summary>
		public Brush BarStrokeBrush { get; set; }

		/// <summary>
		/// Gets or sets the fill <see cref="Brush"/> for the legend.
		/// </summary>
		public Brush LegendBrush { get; set; }

		/// <summary>
		/// Gets or sets the line <see cref="Brush"/> for the series.
		/// </summary>
		public Brush LineBrush { get; set; }

		/// <summary>
		/// Gets or sets the marker fill <see cref="Brush"/> for the series.
		/// </summary>
		public Brush MarkerBrush { get; set; }
	}
}
