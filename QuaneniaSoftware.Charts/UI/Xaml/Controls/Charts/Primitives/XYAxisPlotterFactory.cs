/*
 * Turns either an axis control or a bare value type into an axis plotter for the X or Y side. A
 * control is matched by its class, and its settings are then copied onto the plotter. A control of
 * no known class falls back to the type path with its AxisType, or double when that is null. A
 * bare type yields a plotter with no control and default settings.
 */
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Creates the plotter for an axis: from an axis control, with its settings, or from a value
	/// type, with default settings. Numbers get a double or decimal axis, dates a date-time axis and
	/// any other type a category axis.
	/// </summary>
	internal class XYAxisPlotterFactory : IXYAxisPlotterFactory {

		/// <summary>
		/// Runs after the plotter is built, whatever its class, so every plotter made from a
		/// control links back to it through Axis and takes its labels, ticks, spacing and title
		/// from it.
		/// </summary>
		private static void ApplyAxisSettings(XYAxisBase axis, XYAxisPlotterBase plotter) {
			plotter.Axis = axis;
			plotter.AreLabelsVisible = axis.AreLabelsVisible;
			plotter.AreMajorTicksVisible = axis.AreMajorTicksVisible;
			plotter.AreMinorTicksVisible = axis.AreMinorTicksVisible;
			plotter.BarGroupSpacing = axis.BarGroupSpacing;
			plotter.BarSpacing = axis.BarSpacing;
			plotter.LabelAngle = axis.LabelAngle;
			plotter.LabelFormat = axis.LabelFormat;
			plotter.LabelStyle = axis.LabelStyle;
			plotter.Position = axis.Position;
			plotter.TickMajorStyle = axis.TickMajorStyle;
			plotter.TickMinorStyle = axis.TickMinorStyle;
			plotter.Title = axis.Title;
			plotter.TitleStyle = axis.TitleStyle;

			// The axis' ranges widen it so both of their bounds show.
			foreach (var range in axis.Ranges)
				plotter.AddRange(range);
		}

		private static IXYAxisPlotter CreateAxis(XYAxisBase axis, bool isXAxis, long? dataPointCount) {
			if (axis == null)
				throw new ArgumentNullException(nameof(axis));

			XYAxisPlotterBase plotter;
			// The class checks run in this order, so a control that matched more than one would
			// get the first plotter listed.
			if (axis is XYPercentageAxis)
				plotter = new XYPercentageAxisPlotter((XYPercentageAxis)axis, isXAxis);
			else if (axis is XYDoubleAxis)
				plotter = new XYDoubleAxisPlotter((XYDoubleAxis)axis, isXAxis, dataPointCount);
			else if (axis is XYDecimalAxisBase<object>)
				plotter = new XYDecimalAxisPlotter((XYDecimalAxisBase<object>)axis, isXAxis, dataPointCount);
			else
				plotter = (XYAxisPlotterBase)CreateAxis(axis.AxisType ?? typeof(double), isXAxis, dataPointCount);

			// Also runs for the fallback plotter, which was built with no control, so it still
			// gets this control and its settings.
			ApplyAxisSettings(axis, plotter);
			return (IXYAxisPlotter)plotter;
		}

		private static IXYAxisPlotter CreateAxis(Type type, bool isXAxis, long? dataPointCount) {
			if (type == null)
				throw new ArgumentNullException(nameof(type));

			// Matching is done on the normalized type. For example, typeof(string) matches none of
			// double, decimal or DateTime and becomes a category axis of strings.
			type = DataTypeHelper.NormalizeType(type);
			if (type == typeof(double))
				return new XYDoubleAxisPlotter(null, isXAxis, dataPointCount);
			if (type == typeof(decimal))
				return new XYDecimalAxisPlotter(null, isXAxis, dataPointCount);
			if (type == typeof(DateTime))
				return new XYDateTimeAxisPlotter(isXAxis, dataPointCount);
			return new XYCategoryAxisPlotter(type, isXAxis);
		}

		public IXYAxisPlotter CreateXAxis(XYAxisBase axis, long? dataPointCount, IXYDataPointCollection dataPoints = null) {
			return CreateAxis(axis, true, dataPointCount);
		}

		public IXYAxisPlotter CreateXAxis(Type type, long? dataPointCount, IXYDataPointCollection dataPoints = null) {
			return CreateAxis(type, true, dataPointCount);
		}

		/// <summary>
		/// The percentage plotter here has no control, so no settings or ranges are applied to it.
		/// </summary>
		public IXYAxisPlotter CreateXPercentageAxis() {
			return new XYPercentageAxisPlotter(null, true);
		}

		public IXYAxisPlotter CreateYAxis(XYAxisBase axis, long? dataPointCount, IXYDataPointCollection dataPoints = null) {
			return CreateAxis(axis, false, dataPointCount);
		}

		public IXYAxisPlotter CreateYAxis(Type type, long? dataPointCount, IXYDataPointCollection dataPoints = null) {
			return CreateAxis(type, false, dataPointCount);
		}

		public IXYAxisPlotter CreateYPercentageAxis() {
			return new XYPercentageAxisPlotter(null, false);
		}
	}
}
