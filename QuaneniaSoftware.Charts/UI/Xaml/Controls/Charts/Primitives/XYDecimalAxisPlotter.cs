using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Plots an axis of <see cref="Decimal"/> values, set up from an <see cref="XYDecimalAxis"/> when there is one.
	/// </summary>
	internal class XYDecimalAxisPlotter : XYValueAxisPlotterBase {

		private readonly Func<decimal, decimal, string> labelFunc;

		/// <summary>
		/// Initializes a new instance of the <see cref="XYDecimalAxisPlotter"/> class.
		/// </summary>
		/// <param name="axis">The axis whose settings apply, or <c>null</c> for a default axis.</param>
		/// <param name="isXAxis">Whether this is an X axis.</param>
		/// <param name="dataPointCount">The number of data points, or <c>null</c>.</param>
		public XYDecimalAxisPlotter(XYDecimalAxisBase<object> axis, bool isXAxis, long? dataPointCount)
			: base(typeof(decimal), isXAxis, dataPointCount) {
			this.SetBaseline(0);
			if (axis == null)
				return;

			// Null marks a setting that is not set.
			this.userMinimum = GetSetting(axis.Minimum);
			this.userMaximum = GetSetting(axis.Maximum);
			this.isMinimumSetByUser = this.userMinimum.HasValue;
			this.isMaximumSetByUser = this.userMaximum.HasValue;
			this.userSlotInterval = GetPositiveSetting(axis.SlotInterval);
			this.userTickMajorInterval = GetPositiveSetting(axis.TickMajorInterval);
			this.userTickMinorInterval = GetPositiveSetting(axis.TickMinorInterval);
			this.isTickMajorIntervalSetByUser = this.userTickMajorInterval.HasValue;
			this.isTickMinorIntervalSetByUser = this.userTickMinorInterval.HasValue;
			var baselineSetting = GetSetting(axis.Baseline);
			if (baselineSetting.HasValue)
				this.SetBaseline(baselineSetting.Value);
			this.labelFunc = axis.LabelFunc;
		}

		private static double? GetPositiveSetting(object value) {
			var setting = GetSetting(value);
			return (setting.HasValue && (setting.Value > 0)) ? setting : null;
		}

		private static double? GetSetting(object value) {
			decimal result;
			if ((value != null) && DataTypeHelper.TryConvertTo(value, out result))
				return (double)result;
			return null;
		}

		protected override object FromDouble(double value) {
			if (double.IsNaN(value) || double.IsInfinity(value))
				return 0m;
			return (decimal)Math.Max((double)decimal.MinValue, Math.Min((double)decimal.MaxValue, value));
		}

		protected override string GetLabel(double value, double interval) {
			if (this.labelFunc != null)
				return this.labelFunc((decimal)this.FromDouble(value), (decimal)this.FromDouble(interval));
			return base.GetLabel(value, interval);
		}

		protected override double ToDouble(object value) {
			decimal result;
			return DataTypeHelper.TryConvertTo(value, out result) ? (double)result : double.NaN;
		}
	}
}
