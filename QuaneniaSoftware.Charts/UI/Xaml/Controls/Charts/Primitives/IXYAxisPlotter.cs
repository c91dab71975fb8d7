/*
 * Contract for one X or Y axis plotter: series are registered with AddSeries, tick intervals are
 * updated for a plot size, and data points and ranges are mapped to double positions.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IXYAxisPlotter {
		void AddSeries(IXYSeries series);
		bool AreLabelsVisible { get; }
		bool AreMajorTicksVisible { get; }
		bool AreMinorTicksVisible { get; }
		XYAxisBase Axis { get; set; }
		Unit BarSpacing { get; }
		Unit BarGroupSpacing { get; }
		/// <summary>
		/// Baseline, Minimum, Maximum, SlotInterval and the result of GetValue are typed object, so
		/// callers must know the axis value type to cast them.
		/// </summary>
		object Baseline { get; }
		double GetBaselinePosition();
		double GetPositionForValue(XYDataPoint dataPoint);
		double GetRangeMaximumPosition(XYRange range);
		double GetRangeMinimumPosition(XYRange range);
		/// <summary>
		/// Maps a double position to a value, the opposite direction to GetPositionForValue.
		/// </summary>
		object GetValue(double position);
		Func<object, object, bool> GroupingFunc { get; }
		bool IsXAxis { get; }
		double LabelAngle { get; }
		string LabelFormat { get; }
		Style LabelStyle { get; }
		object Maximum { get; }
		object Minimum { get; }
		AxisPosition Position { get; }
		/// <summary>
		/// SlotCount is nullable, so a plotter can report no count at all.
		/// </summary>
		int? SlotCount { get; }
		object SlotInterval { get; }
		IEnumerable<AxisTick> TickMajorPositions { get; }
		IEnumerable<AxisTick> TickMinorPositions { get; }
		Style TickMajorStyle { get; }
		Style TickMinorStyle { get; }
		object Title { get; }
		Style TitleStyle { get; }
		void UpdateTickIntervals(Size plotSize);
	}
}
