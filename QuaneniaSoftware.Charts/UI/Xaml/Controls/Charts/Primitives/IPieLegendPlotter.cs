/*
 * Pie legend contract: slices are added together with the plot size, the placement comes from
 * horizontal and vertical position enums plus a margin and style, and the legend's bounds and the
 * chart spacing it needs are exposed as read-only values.
 */
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IPieLegendPlotter {
		void AddPieSlicesToLegend(IEnumerable<IPieSlice> pieSlices, Size plotSize);
		Thickness ChartSpacingNeededForLegend { get; }
		LegendHorizontalPosition HorizontalPosition { get; set; }
		Rect LegendBounds { get; }
		Thickness LegendMargin { get; set; }
		Style LegendStyle { get; set; }
		void Reset();
		void SetLegendSurface(Canvas legendSurface);
		LegendVerticalPosition VerticalPosition { get; set; }
	}
}
