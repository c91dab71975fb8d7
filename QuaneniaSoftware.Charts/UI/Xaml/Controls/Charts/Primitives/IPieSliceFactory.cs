/*
 * Builds PieSlice sequences for a series from a radius, a hole radius, the plot size, the drawing
 * bounds and border settings; the child builder also takes the parent slice.
 */
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IPieSliceFactory {
		/// <summary>
		/// Here borderThickness is a single double, whereas IPieSlice.BorderThickness is a
		/// Thickness.
		/// </summary>
		IEnumerable<PieSlice> BuildChildPieSlices(PieSeries pieSeries, double radius, double holeRadius, Size plotSize, Rect drawingBounds, PieSlice parentPieSlice, Brush borderBrush, double borderThickness);
		IEnumerable<PieSlice> BuildPieSlices(PieSeries pieSeries, double radius, double holeRadius, Size plotSize, Rect drawingBounds, Brush borderBrush, double borderThickness);
	}
}
