using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Plots the value axis of series stacked by percentage: each value is placed at its share of
	/// the stack total at its category, from 0 to 100%.
	/// </summary>
	internal class XYPercentageAxisPlotter : XYValueAxisPlotterBase {

		/// <summary>
		/// The default label format, which shows 0.25 as 25%.
		/// </summary>
		private const string DefaultLabelFormat = "{0:P0}";

		private readonly Func<double, string> labelFunc;

		/// <summary>
		/// Initializes a new instance of the <see cref="XYPercentageAxisPlotter"/> class.
		/// </summary>
		/// <param name="axis">The axis whose settings apply, or <c>null</c> for a default axis.</param>
		/// <param name="isXAxis">Whether this is an X axis.</param>
		public XYPercentageAxisPlotter(XYPercentageAxis axis, bool isXAxis)
			: base(typeof(double), isXAxis, null) {
			this.SetBaseline(0);
			this.userMinimum = 0;
			this.userMaximum = 1;
			this.userTickMajorInterval = (axis != null) ? axis.TickMajorInterval : 0.2;
			this.userTickMinorInterval = (axis != null) ? axis.TickMinorInterval : 0.1;
			if (axis != null)
				this.labelFunc = axis.LabelFunc;
		}

		protected override object FromDouble(double value) {
			return value;
		}

		protected override string GetLabel(double value, double interval) {
			if (this.labelFunc != null)
				return this.labelFunc(value);
			return base.GetLabel(value, interval);
		}

		protected override string GetLabelFormatOrDefault() {
			return this.LabelFormat ?? DefaultLabelFormat;
		}

		/// <summary>
		/// Returns the position of a point at its share of the stack total at its category.
		/// </summary>
		public override double GetPositionForValue(XYDataPoint dataPoint) {
			if (dataPoint == null)
				return double.NaN;

			var key = this.IsXAxis ? dataPoint.YValue : dataPoint.XValue;
			return this.GetPercentage(key, this.GetDataPointValue(dataPoint));
		}

		protected override double ToDouble(object value) {
			double result;
			return DataTypeHelper.TryConvertTo(value, out result) ? result : double.NaN;
		}
	}
}
