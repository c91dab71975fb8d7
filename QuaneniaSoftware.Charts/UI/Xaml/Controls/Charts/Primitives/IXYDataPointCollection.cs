/*
 * Enumerable collection of XY data points with per-axis extremes: each axis has minimum and
 * maximum data points, raw values, resolved values and resolved values before slotting, alongside
 * first, last, count, index and value lookups.
 */
using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IXYDataPointCollection : IEnumerable<XYDataPoint> {
		/// <summary>
		/// DataPointCountBeforeSlotting is a long, while Count is an int.
		/// </summary>
		long DataPointCountBeforeSlotting { get; }
		XYDataPoint FirstDataPoint { get; }
		XYDataPoint LastDataPoint { get; }
		XYDataPoint MaxXDataPoint { get; }
		object MaxXValue { get; }
		object MaxXValueResolved { get; }
		object MaxXValueResolvedBeforeSlotting { get; }
		XYDataPoint MaxYDataPoint { get; }
		object MaxYValue { get; }
		object MaxYValueResolved { get; }
		object MaxYValueResolvedBeforeSlotting { get; }
		XYDataPoint MinXDataPoint { get; }
		object MinXValue { get; }
		object MinXValueResolved { get; }
		object MinXValueResolvedBeforeSlotting { get; }
		XYDataPoint MinYDataPoint { get; }
		object MinYValue { get; }
		object MinYValueResolved { get; }
		object MinYValueResolvedBeforeSlotting { get; }
		Type XType { get; }
		Type YType { get; }
		int Count { get; }
		XYDataPoint GetItemFromXValue(object value);
		XYDataPoint GetItemFromYValue(object value);
		int IndexOf(XYDataPoint item);
		/// <summary>
		/// SlotDataPoints takes a secondary axis plotter as its only input.
		/// </summary>
		void SlotDataPoints(IXYAxisPlotter secondaryAxisPlotter);
	}
}
