/*
 * Pie label drawing contract: SetLabelSurface supplies the Canvas, PlotLabel and PlotChildLabel
 * each handle the label of one slice with a given brush and style, and Reset is a separate call.
 */
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IPieLabelPlotter {
		/// <summary>
		/// The label width is reported for each side separately, as LeftSideLabelWidth and
		/// RightSideLabelWidth.
		/// </summary>
		double LeftSideLabelWidth { get; }
		void PlotChildLabel(PieSeries series, IPieSlice pieSlice, Rect drawingBounds, Brush labelBrush, Style labelStyle);
		void PlotLabel(PieSeries series, IPieSlice pieSlice, Rect drawingBounds, Brush labelBrush, Style labelStyle);
		void Reset();
		double RightSideLabelWidth { get; }
		void SetLabelSurface(Canvas labelSurface);
	}
}
