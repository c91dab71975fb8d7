/*
 * Creates axis plotters either from an existing XYAxisBase or from a value Type; each takes an
 * optional point count and a data point collection that defaults to null, while the percentage
 * variants take no arguments.
 */
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IXYAxisPlotterFactory {
		IXYAxisPlotter CreateXAxis(XYAxisBase axis, long? dataPointCount, IXYDataPointCollection dataPoints = null);
		IXYAxisPlotter CreateXAxis(Type type, long? dataPointCount, IXYDataPointCollection dataPoints = null);
		IXYAxisPlotter CreateXPercentageAxis();
		IXYAxisPlotter CreateYAxis(XYAxisBase axis, long? dataPointCount, IXYDataPointCollection dataPoints = null);
		IXYAxisPlotter CreateYAxis(Type type, long? dataPointCount, IXYDataPointCollection dataPoints = null);
		IXYAxisPlotter CreateYPercentageAxis();
	}
}
