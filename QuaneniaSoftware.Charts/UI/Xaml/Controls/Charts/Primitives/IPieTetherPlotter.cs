/*
 * Tether drawing contract: PlotTether links one slice to its label within the plot size and chart
 * margin, and the four spacing properties give one value for each edge.
 */
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IPieTetherPlotter {
		double BottomSideTetherSpacing { get; }
		double LeftSideTetherSpacing { get; }
		void PlotTether(IPieSlice slice, IPieSliceLabel label, Size plotSize, Thickness chartMargin, Brush tetherBrush);
		void Reset();
		double RightSideTetherSpacing { get; }
		void SetTetherSurface(Canvas tetherSurface);
		double TopSideTetherSpacing { get; }
	}
}
