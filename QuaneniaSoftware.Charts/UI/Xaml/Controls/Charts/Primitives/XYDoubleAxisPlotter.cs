using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Plots an axis of <see cref="Double"/> values, set up from an <see cref="XYDoubleAxis"/> when there is one.
	/// </summary>
	internal class XYDoubleAxisPlotter : XYValueAxisPlotterBase {

		private readonly Func<double, double, string> labelFunc;

		/// <summary>
		/// Initializes a new instance of the <see cref="XYDoubleAxisPlotter"/> class.
		/// </summary>
		/// <param name="axis">The axis whose settings apply, or <c>null</c> for a default axis.</param>
		/// <param name="isXAxis">Whether this is an X axis.</param>
		/// <param name="dataPointCount">The number of data points, or <c>null</c>.</param>
		public XYDoubleAxisPlotter(XYDoubleAxis axis, bool isXAxis, long? dataPointCount)
			: base(typeof(double), isXAxis, dataPointCount) {
			this.SetBaseline(0);
			if (axis == null)
				return;

			// Double.MinValue marks a bound that is not set, and 0 an interval that is not set.
			if (axis.Minimum != double.MinValue)
				this.userMinimum = axis.Minimum;
			if (axis.Maximum != double.MinValue)
				this.userMaximum = axis.Maximum;
			this.isMinimumSetByUser = this.userMinimum.HasValue;
			this.isMaximumSetByUser = this.userMaximum.HasValue;
			if (axis.SlotInterval > 0)
				this.userSlotInterval = axis.SlotInterval;
			if (axis.TickMajorInterval > 0)
				this.userTickMajorInterval = axis.TickMajorInterval;
			if (axis.TickMinorInterval > 0)
				this.userTickMinorInterval = axis.TickMinorInterval;
			this.isTickMajorIntervalSetByUser = this.userTickMajorInterval.HasValue;
			this.isTickMinorIntervalSetByUser = this.userTickMinorInterval.HasValue;
			this.SetBaseline(axis.Baseline);
			this.labelFunc = axis.LabelFunc;
		}

		protected override object FromDouble(double value) {
			return value;
		}

		protected override string GetLabel(double value, double interval) {
			if (this.labelFunc != null)
				return this.labelFunc(value, interval);
			return base.GetLabel(value, interval);
		}

		protected override double ToDouble(object value) {
			double result;
			return DataTypeHelper.TryConvertTo(value, out result) ? result : double.NaN;
		}
	}
}
