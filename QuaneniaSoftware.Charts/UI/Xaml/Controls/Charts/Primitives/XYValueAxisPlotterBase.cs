using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Serves as the base class for the plotters of axes whose values lie on a continuous scale:
	/// double, decimal and date-time values, worked with as doubles.
	/// </summary>
	/// <remarks>
	/// Positions are fractions of the axis from its minimum (0) to its maximum (1); tick positions
	/// are pixels along the plot, from the left for an X axis and from the top for a Y axis. Bounds
	/// that the user did not set are widened to whole major intervals, and to the baseline for
	/// bars, areas and stacks; an axis that lays out slots leaves half a slot at each end instead.
	/// </remarks>
	internal abstract class XYValueAxisPlotterBase : XYAxisPlotterBase, IXYAxisPlotter {

		/// <summary>
		/// The most ticks drawn on one axis, whatever the interval.
		/// </summary>
		internal const int MaxTickCount = 1000;

		private readonly long? dataPointCount;
		private readonly List<AxisTick> majorTicks = new List<AxisTick>();
		private readonly List<AxisTick> minorTicks = new List<AxisTick>();
		private double? dataMinimum;
		private double? dataMaximum;
		private bool includesBaseline;
		private bool isRangeCalculated;
		private double minimum;
		private double maximum = 1;
		private double slotInterval;
		private double tickMajorInterval;
		private double tickMinorInterval;

		protected double baselineValue;
		protected double? userMinimum;
		protected double? userMaximum;
		protected double? userSlotInterval;
		protected double? userTickMajorInterval;
		protected double? userTickMinorInterval;

		/// <summary>
		/// Initializes a new instance of the <see cref="XYValueAxisPlotterBase"/> class.
		/// </summary>
		/// <param name="type">The value type.</param>
		/// <param name="isXAxis">Whether this is an X axis.</param>
		/// <param name="dataPointCount">The number of data points of the series that made the axis, or <c>null</c>.</param>
		protected XYValueAxisPlotterBase(Type type, bool isXAxis, long? dataPointCount)
			: base(type, isXAxis) {
			this.dataPointCount = dataPointCount;
		}

		#region Protected Methods

		/// <summary>
		/// Converts a value of the axis type to a double; returns <c>NaN</c> for a value that does not convert.
		/// </summary>
		protected abstract double ToDouble(object value);

		/// <summary>
		/// Converts a double to a value of the axis type.
		/// </summary>
		protected abstract object FromDouble(double value);

		/// <summary>
		/// Sets the baseline, and the value the baseline is reported as.
		/// </summary>
		protected void SetBaseline(double value) {
			this.baselineValue = value;
			this.baseline = this.FromDouble(value);
			this.isBaselineSetByUser = true;
		}

		/// <summary>
		/// Adds the ticks of the current range and intervals. Date-time axes override this to step
		/// by calendar units.
		/// </summary>
		protected virtual void AddTicks() {
			if (this.tickMajorInterval > 0) {
				double start = Math.Ceiling(this.minimum / this.tickMajorInterval - 1E-9) * this.tickMajorInterval;
				for (int index = 0; index < MaxTickCount; index++) {
					double value = RoundToInterval(start + index * this.tickMajorInterval, this.tickMajorInterval);
					if (value > this.maximum + this.tickMajorInterval * 1E-9)
						break;
					this.AddMajorTick(value);
				}
			}
			if (this.tickMinorInterval > 0) {
				double start = Math.Ceiling(this.minimum / this.tickMinorInterval - 1E-9) * this.tickMinorInterval;
				for (int index = 0; index < MaxTickCount; index++) {
					double value = RoundToInterval(start + index * this.tickMinorInterval, this.tickMinorInterval);
					if (value > this.maximum + this.tickMinorInterval * 1E-9)
						break;
					// Minor ticks are left out where a major tick stands.
					if ((this.tickMajorInterval > 0) && IsMultipleOf(value, this.tickMajorInterval))
						continue;
					this.AddMinorTick(value);
				}
			}
		}

		/// <summary>
		/// Adds a labelled major tick at a value.
		/// </summary>
		protected void AddMajorTick(double value) {
			this.majorTicks.Add(new AxisTick(this.GetPixelPosition(this.GetFraction(value))) { Label = this.GetLabel(value, this.tickMajorInterval) });
		}

		/// <summary>
		/// Adds a minor tick at a value.
		/// </summary>
		protected void AddMinorTick(double value) {
			this.minorTicks.Add(new AxisTick(this.GetPixelPosition(this.GetFraction(value))));
		}

		/// <summary>
		/// Returns the label text of a major tick.
		/// </summary>
		protected virtual string GetLabel(double value, double interval) {
			return this.GetLabelUsingLabelFormat(this.FromDouble(value));
		}

		/// <summary>
		/// Returns the major tick interval the axis uses when none is set.
		/// </summary>
		protected virtual double GetDefaultTickMajorInterval(Size plotSize, double range) {
			return this.CalculateMajorTickInterval(plotSize, range);
		}

		/// <summary>
		/// Returns the minor tick interval the axis uses when none is set: half the major one.
		/// </summary>
		protected virtual double GetDefaultTickMinorInterval(double majorInterval) {
			return majorInterval / 2;
		}

		/// <summary>
		/// Returns the position, from 0 at the minimum to 1 at the maximum, of a value.
		/// </summary>
		protected override double GetPositionForValue(object value) {
			this.EnsureRange();
			return this.GetFraction(this.ToDouble(value));
		}

		/// <summary>
		/// Widens the range of the data to the specified values.
		/// </summary>
		protected override void UpdateMinimumAndMaximumValues(object min, object max) {
			var minValue = this.ToDouble(min);
			if (!double.IsNaN(minValue))
				this.dataMinimum = this.dataMinimum.HasValue ? Math.Min(this.dataMinimum.Value, minValue) : minValue;
			var maxValue = this.ToDouble(max);
			if (!double.IsNaN(maxValue))
				this.dataMaximum = this.dataMaximum.HasValue ? Math.Max(this.dataMaximum.Value, maxValue) : maxValue;
			this.isRangeCalculated = false;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Works out the range from the data, the user's settings and the plot size.
		/// </summary>
		private void CalculateRange(Size plotSize) {
			double baselineAsDouble = this.baselineValue;
			double low = this.userMinimum ?? this.dataMinimum ?? (this.includesBaseline ? baselineAsDouble : 0);
			double high = this.userMaximum ?? this.dataMaximum ?? (low + 1);

			if (this.includesBaseline) {
				if (!this.userMinimum.HasValue)
					low = Math.Min(low, baselineAsDouble);
				if (!this.userMaximum.HasValue)
					high = Math.Max(high, baselineAsDouble);
			}
			if (high < low) {
				var swap = low;
				low = high;
				high = swap;
			}
			if (high == low) {
				if (!this.userMinimum.HasValue)
					low -= 1;
				if (!this.userMaximum.HasValue || (high == low))
					high += 1;
			}

			if (this.RequiresSlottedLayout) {
				// Each value takes a slot, so half a slot is left beyond the first and last values.
				this.slotInterval = (this.userSlotInterval ?? ((this.dataPointCount.HasValue && this.dataPointCount.Value > 1) ? (high - low) / (this.dataPointCount.Value - 1) : 1));
				if (!this.userMinimum.HasValue)
					low -= this.slotInterval / 2;
				if (!this.userMaximum.HasValue)
					high += this.slotInterval / 2;
			}
			else
				this.slotInterval = this.userSlotInterval ?? 0;

			this.tickMajorInterval = this.userTickMajorInterval ?? this.GetDefaultTickMajorInterval(plotSize, high - low);
			if (double.IsNaN(this.tickMajorInterval) || double.IsInfinity(this.tickMajorInterval) || (this.tickMajorInterval <= 0))
				this.tickMajorInterval = high - low;

			if (!this.RequiresSlottedLayout) {
				// Unset bounds end on a whole major interval.
				if (!this.userMinimum.HasValue)
					low = Math.Floor(low / this.tickMajorInterval + 1E-9) * this.tickMajorInterval;
				if (!this.userMaximum.HasValue)
					high = Math.Ceiling(high / this.tickMajorInterval - 1E-9) * this.tickMajorInterval;
			}
			this.tickMinorInterval = this.userTickMinorInterval ?? this.GetDefaultTickMinorInterval(this.tickMajorInterval);

			this.minimum = low;
			this.maximum = high;
			this.isMinimumAboveBaseline = (low > baselineAsDouble);
			this.isMaximumBelowBaseline = (high < baselineAsDouble);
			this.isRangeCalculated = true;
		}

		private void EnsureRange() {
			if (!this.isRangeCalculated)
				this.CalculateRange(new Size(double.PositiveInfinity, double.PositiveInfinity));
		}

		private double GetFraction(double value) {
			if (double.IsNaN(value))
				return double.NaN;
			return (value - this.minimum) / (this.maximum - this.minimum);
		}

		/// <summary>
		/// Returns the pixel position along the plot of a fraction of the axis.
		/// </summary>
		protected double GetPixelPosition(double fraction) {
			return this.IsXAxis ? fraction * this.Size : (1 - fraction) * this.Size;
		}

		private static bool IsMultipleOf(double value, double interval) {
			var ratio = value / interval;
			return Math.Abs(ratio - Math.Round(ratio)) < 1E-6;
		}

		/// <summary>
		/// Rounds away the floating point error that stepping by an interval leaves, so that a label
		/// reads 0.3 rather than 0.30000000000000004.
		/// </summary>
		internal static double RoundToInterval(double value, double interval) {
			if ((interval <= 0) || double.IsNaN(interval) || double.IsInfinity(interval))
				return value;
			int decimals = (int)Math.Max(0, Math.Min(15, -Math.Floor(Math.Log10(interval)) + 2));
			return Math.Round(value, decimals);
		}

		#endregion

		#region IXYAxisPlotter

		/// <summary>
		/// Adds the range of a series; bars, areas and stacks also pull the baseline into the range of their value axis.
		/// </summary>
		void IXYAxisPlotter.AddSeries(IXYSeries series) {
			this.AddSeries(series);
			if (series == null)
				return;

			bool isValueAxis = (this.IsXAxis == (series.LogicalOrientation == Orientation.Vertical));
			if (isValueAxis && (series.RequiresSlottedLayout || (series.StackKind != XYSeriesStackKind.None) || (series is AreaSeries)))
				this.includesBaseline = true;
			this.isRangeCalculated = false;
		}

		public double GetBaselinePosition() {
			this.EnsureRange();
			return Math.Max(0, Math.Min(1, this.GetFraction(this.baselineValue)));
		}

		public virtual double GetPositionForValue(XYDataPoint dataPoint) {
			if (dataPoint == null)
				return double.NaN;
			return this.GetPositionForValue(this.GetDataPointValue(dataPoint));
		}

		public object GetValue(double position) {
			this.EnsureRange();
			return this.FromDouble(this.minimum + position * (this.maximum - this.minimum));
		}

		public Func<object, object, bool> GroupingFunc {
			get {
				return (x, y) => {
					double xValue = this.ToDouble(x);
					double yValue = this.ToDouble(y);
					if (this.slotInterval > 0)
						return Math.Floor((xValue - this.minimum) / this.slotInterval) == Math.Floor((yValue - this.minimum) / this.slotInterval);
					return xValue == yValue;
				};
			}
		}

		public override object Maximum {
			get {
				this.EnsureRange();
				return this.FromDouble(this.maximum);
			}
		}

		public override object Minimum {
			get {
				this.EnsureRange();
				return this.FromDouble(this.minimum);
			}
		}

		public int? SlotCount {
			get {
				this.EnsureRange();
				if (!this.RequiresSlottedLayout || (this.slotInterval <= 0))
					return null;
				return (int)Math.Max(1, Math.Round((this.maximum - this.minimum) / this.slotInterval));
			}
		}

		/// <summary>
		/// Gets the slot interval, as a double in the units the axis works in (days for date-time axes).
		/// </summary>
		public object SlotInterval {
			get {
				this.EnsureRange();
				return this.slotInterval;
			}
		}

		public IEnumerable<AxisTick> TickMajorPositions {
			get { return this.majorTicks; }
		}

		public IEnumerable<AxisTick> TickMinorPositions {
			get { return this.minorTicks; }
		}

		/// <summary>
		/// Works out the range, intervals and ticks for a plot size. An infinite length keeps the length of the last plot.
		/// </summary>
		public override void UpdateTickIntervals(Size plotSize) {
			var length = this.IsXAxis ? plotSize.Width : plotSize.Height;
			if (!double.IsInfinity(length) && !double.IsNaN(length))
				this.Size = Math.Max(0, length);

			this.CalculateRange(plotSize);
			this.majorTicks.Clear();
			this.minorTicks.Clear();
			this.AddTicks();
		}

		#endregion

		/// <summary>
		/// Gets the current major tick interval.
		/// </summary>
		protected double TickMajorInterval {
			get { return this.tickMajorInterval; }
		}

		/// <summary>
		/// Gets the current minimum, as a double.
		/// </summary>
		protected double MinimumValue {
			get { return this.minimum; }
		}

		/// <summary>
		/// Gets the current maximum, as a double.
		/// </summary>
		protected double MaximumValue {
			get { return this.maximum; }
		}
	}
}
