using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Plots an axis of categories, values such as text that have no scale: each distinct value,
	/// in the order first met, takes an equal slot, and its points sit at the slot's middle.
	/// </summary>
	internal class XYCategoryAxisPlotter : XYAxisPlotterBase, IXYAxisPlotter {

		private readonly List<object> categories = new List<object>();
		private readonly List<AxisTick> majorTicks = new List<AxisTick>();
		private readonly List<AxisTick> minorTicks = new List<AxisTick>();

		/// <summary>
		/// Initializes a new instance of the <see cref="XYCategoryAxisPlotter"/> class.
		/// </summary>
		/// <param name="type">The category type.</param>
		/// <param name="isXAxis">Whether this is an X axis.</param>
		public XYCategoryAxisPlotter(Type type, bool isXAxis)
			: base(type, isXAxis) {
			this.requiresSlottedLayout = true;
		}

		private int IndexOf(object value) {
			for (int index = 0; index < this.categories.Count; index++) {
				if (Equals(this.categories[index], value))
					return index;
			}
			return -1;
		}

		protected override double GetPositionForValue(object value) {
			var index = this.IndexOf(value);
			if ((index < 0) || (this.categories.Count == 0))
				return double.NaN;
			return (index + 0.5) / this.categories.Count;
		}

		protected override void UpdateMinimumAndMaximumValues(object min, object max) {
			// Categories have no range; they are collected from the series' points.
		}

		/// <summary>
		/// Adds the categories of a series' points that the axis does not hold yet.
		/// </summary>
		void IXYAxisPlotter.AddSeries(IXYSeries series) {
			this.AddSeries(series);
			if ((series == null) || (series.DataPoints == null))
				return;

			foreach (var dataPoint in series.DataPoints) {
				var value = this.IsXAxis ? dataPoint.XValue : dataPoint.YValue;
				if ((value != null) && (this.IndexOf(value) < 0))
					this.categories.Add(value);
			}
		}

		public double GetBaselinePosition() {
			return 0;
		}

		public double GetPositionForValue(XYDataPoint dataPoint) {
			if (dataPoint == null)
				return double.NaN;
			return this.GetPositionForValue(this.GetDataPointValue(dataPoint));
		}

		public object GetValue(double position) {
			if (this.categories.Count == 0)
				return null;
			var index = (int)Math.Floor(position * this.categories.Count);
			return this.categories[Math.Max(0, Math.Min(this.categories.Count - 1, index))];
		}

		public Func<object, object, bool> GroupingFunc {
			get { return (x, y) => Equals(x, y); }
		}

		public override object Maximum {
			get { return this.categories.LastOrDefault(); }
		}

		public override object Minimum {
			get { return this.categories.FirstOrDefault(); }
		}

		public int? SlotCount {
			get { return this.categories.Count; }
		}

		public object SlotInterval {
			get { return 1; }
		}

		public IEnumerable<AxisTick> TickMajorPositions {
			get { return this.majorTicks; }
		}

		public IEnumerable<AxisTick> TickMinorPositions {
			get { return this.minorTicks; }
		}

		/// <summary>
		/// Puts a labelled major tick at the middle of each slot and a minor tick at each slot edge.
		/// </summary>
		public override void UpdateTickIntervals(Size plotSize) {
			var length = this.IsXAxis ? plotSize.Width : plotSize.Height;
			if (!double.IsInfinity(length) && !double.IsNaN(length))
				this.Size = Math.Max(0, length);

			this.majorTicks.Clear();
			this.minorTicks.Clear();
			int count = this.categories.Count;
			for (int index = 0; index < count; index++) {
				var fraction = (index + 0.5) / count;
				this.majorTicks.Add(new AxisTick(this.IsXAxis ? fraction * this.Size : (1 - fraction) * this.Size) {
					Label = this.GetLabelUsingLabelFormat(this.categories[index])
				});
			}
			for (int index = 0; index <= count; index++) {
				var fraction = (double)index / Math.Max(1, count);
				this.minorTicks.Add(new AxisTick(this.IsXAxis ? fraction * this.Size : (1 - fraction) * this.Size));
			}
		}
	}
}
