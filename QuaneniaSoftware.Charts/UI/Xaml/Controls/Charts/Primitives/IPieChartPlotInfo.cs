/*
 * Read-only settings for a pie plot: border and foreground brushes, the hole radius percentage,
 * legend visibility, position, margin and style, and the brush for tethers.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IPieChartPlotInfo {
		Brush BorderBrush { get; }
		Thickness BorderThickness { get; }
		Brush Foreground { get; }
		double HoleRadiusPercentage { get; }
		bool IsLegendVisible { get; }
		LegendHorizontalPosition LegendHorizontalPosition { get; }
		Thickness LegendMargin { get; }
		Style LegendStyle { get; }
		LegendVerticalPosition LegendVerticalPosition { get; }
		Brush TetherBrush { get; }
	}
}
