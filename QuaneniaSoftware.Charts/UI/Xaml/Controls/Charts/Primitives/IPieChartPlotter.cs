/*
 * Pie chart drawing contract with four Canvas setters, for drawing, labels, legend and tethers,
 * plus PlotSeries, which takes the series, the plot size and an IPieChartPlotInfo.
 */
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IPieChartPlotter {
		void PlotSeries(IEnumerable<PieSeries> pieSeries, Size size, IPieChartPlotInfo plotInfo);
		void SetDrawingSurface(Canvas drawingSurface);
		void SetLabelSurface(Canvas labelSurface);
		void SetLegendSurface(Canvas legendSurface);
		void SetTetherSurface(Canvas tetherSurface);
	}
}
