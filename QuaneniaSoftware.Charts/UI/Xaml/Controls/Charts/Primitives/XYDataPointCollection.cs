using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// The data points of an XY series, read from its items through its X and Y paths (an empty
	/// category path counts the items), stacked on the previous stacked series and, once the axes
	/// are known, grouped into the slots of the category axis.
	/// </summary>
	/// <remarks>
	/// The "resolved" values are the values plotted: for a stacked series, the value axis part is
	/// the running total over the series below. The "before slotting" bounds keep the ranges of the
	/// points as read, which the value axes use.
	/// </remarks>
	internal class XYDataPointCollection : IXYDataPointCollection {

		private readonly List<XYDataPoint> dataPoints = new List<XYDataPoint>();
		private readonly IXYSeries series;

		/// <summary>
		/// Reads the data points of the specified series.
		/// </summary>
		/// <param name="series">The series.</param>
		public XYDataPointCollection(IXYSeries series) {
			if (series == null)
				throw new ArgumentNullException(nameof(series));

			this.series = series;
			this.XType = series.GetXType();
			this.YType = series.GetYType();

			this.Load();
			this.Stack();
			this.UpdateBounds();

			this.DataPointCountBeforeSlotting = this.dataPoints.Count;
			this.MinXValueResolvedBeforeSlotting = this.MinXValueResolved;
			this.MaxXValueResolvedBeforeSlotting = this.MaxXValueResolved;
			this.MinYValueResolvedBeforeSlotting = this.MinYValueResolved;
			this.MaxYValueResolvedBeforeSlotting = this.MaxYValueResolved;
		}

		#region Private Methods

		/// <summary>
		/// Folds a value into an aggregate of <paramref name="count"/> values, of which it is the last.
		/// </summary>
		internal static object Aggregate(AggregationKind kind, object aggregate, int count, object value) {
			switch (kind) {
				case AggregationKind.Average:
					return DataTypeHelper.Average(aggregate, count, value);
				case AggregationKind.Maximum:
					return DataTypeHelper.Max(aggregate, value);
				case AggregationKind.Minimum:
					return DataTypeHelper.Min(aggregate, value);
				case AggregationKind.First:
					return (aggregate ?? value);
				default:
					return (value ?? aggregate);
			}
		}

		private static object ConvertValue(Type type, object value) {
			// Values that do not convert, such as category text, are kept as they are.
			if ((value != null) && (type != null))
				DataTypeHelper.TryConvertTo(type, ref value);
			return value;
		}

		/// <summary>
		/// Gets whether the series runs horizontally, with its categories on the X axis and its
		/// values on the Y axis.
		/// </summary>
		private bool IsHorizontal {
			get { return (this.series.LogicalOrientation == Orientation.Horizontal); }
		}

		private void Load() {
			var items = this.series.GetItemsSourceAsEnumerable();
			if (items == null)
				return;

			var xResolver = this.series.GetXPathResolver();
			var yResolver = this.series.GetYPathResolver();
			int index = 0;
			foreach (var item in items) {
				var x = ConvertValue(this.XType, (xResolver != null) ? xResolver.GetValue(item) : index);
				var y = ConvertValue(this.YType, (yResolver != null) ? yResolver.GetValue(item) : index);

				// A point without both values cannot be placed.
				if ((x != null) && (y != null)) {
					this.dataPoints.Add(new XYDataPoint() {
						Index = this.dataPoints.Count,
						OriginalValue = item,
						XValue = x,
						XValueResolved = x,
						YValue = y,
						YValueResolved = y
					});
				}
				index++;
			}
		}

		private static bool AreSameKey(object x, object y) {
			if ((x == null) || (y == null))
				return (x == y);
			if (x.GetType() == y.GetType() && !(x is IComparable))
				return x.Equals(y);
			try {
				return (DataTypeHelper.Compare(x, y) == 0);
			}
			catch (ArgumentException) {
				return x.Equals(y);
			}
		}

		/// <summary>
		/// Adds the resolved value of the matching point of the series below to each point.
		/// </summary>
		private void Stack() {
			var previousSeries = this.series.GetPreviousStackedSeriesIfStacked();
			if ((previousSeries == null) || (previousSeries.DataPoints == null))
				return;

			bool isHorizontal = this.IsHorizontal;
			foreach (var dataPoint in this.dataPoints) {
				var stackedDataPoint = isHorizontal ? previousSeries.DataPoints.GetItemFromXValue(dataPoint.XValue) : previousSeries.DataPoints.GetItemFromYValue(dataPoint.YValue);
				if (stackedDataPoint == null)
					continue;

				dataPoint.StackedDataPoint = stackedDataPoint;
				if (isHorizontal)
					dataPoint.YValueResolved = DataTypeHelper.Add(dataPoint.YValue, stackedDataPoint.YValueResolved);
				else
					dataPoint.XValueResolved = DataTypeHelper.Add(dataPoint.XValue, stackedDataPoint.XValueResolved);
			}
		}

		/// <summary>
		/// Works out the first, last, minimum and maximum points and values.
		/// </summary>
		private void UpdateBounds() {
			this.FirstDataPoint = this.dataPoints.FirstOrDefault();
			this.LastDataPoint = this.dataPoints.LastOrDefault();
			this.MinXDataPoint = this.MaxXDataPoint = this.MinYDataPoint = this.MaxYDataPoint = null;
			this.MinXValueResolved = this.MaxXValueResolved = this.MinYValueResolved = this.MaxYValueResolved = null;

			bool isXComparable = DataTypeHelper.IsValueAxisType(this.XType);
			bool isYComparable = DataTypeHelper.IsValueAxisType(this.YType);
			foreach (var dataPoint in this.dataPoints) {
				if (isXComparable) {
					if ((this.MinXDataPoint == null) || (DataTypeHelper.Compare(dataPoint.XValue, this.MinXDataPoint.XValue) < 0))
						this.MinXDataPoint = dataPoint;
					if ((this.MaxXDataPoint == null) || (DataTypeHelper.Compare(dataPoint.XValue, this.MaxXDataPoint.XValue) > 0))
						this.MaxXDataPoint = dataPoint;
					this.MinXValueResolved = DataTypeHelper.Min(this.MinXValueResolved, dataPoint.XValueResolved);
					this.MaxXValueResolved = DataTypeHelper.Max(this.MaxXValueResolved, dataPoint.XValueResolved);
				}
				if (isYComparable) {
					if ((this.MinYDataPoint == null) || (DataTypeHelper.Compare(dataPoint.YValue, this.MinYDataPoint.YValue) < 0))
						this.MinYDataPoint = dataPoint;
					if ((this.MaxYDataPoint == null) || (DataTypeHelper.Compare(dataPoint.YValue, this.MaxYDataPoint.YValue) > 0))
						this.MaxYDataPoint = dataPoint;
					this.MinYValueResolved = DataTypeHelper.Min(this.MinYValueResolved, dataPoint.YValueResolved);
					this.MaxYValueResolved = DataTypeHelper.Max(this.MaxYValueResolved, dataPoint.YValueResolved);
				}
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns the first point whose X value equals the specified value.
		/// </summary>
		public XYDataPoint GetItemFromXValue(object value) {
			return this.dataPoints.FirstOrDefault(dataPoint => AreSameKey(dataPoint.XValue, value));
		}

		/// <summary>
		/// Returns the first point whose Y value equals the specified value.
		/// </summary>
		public XYDataPoint GetItemFromYValue(object value) {
			return this.dataPoints.FirstOrDefault(dataPoint => AreSameKey(dataPoint.YValue, value));
		}

		/// <summary>
		/// Returns an enumerator over the points.
		/// </summary>
		public IEnumerator<XYDataPoint> GetEnumerator() {
			return this.dataPoints.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		/// <summary>
		/// Returns the index of a point.
		/// </summary>
		public int IndexOf(XYDataPoint item) {
			return this.dataPoints.IndexOf(item);
		}

		/// <summary>
		/// Merges neighbouring points that fall into the same slot of the category axis, when the
		/// series aggregates or lays out in slots: the category values combine by the series'
		/// primary aggregation kind and the values by its secondary one.
		/// </summary>
		/// <param name="secondaryAxisPlotter">The plotter of the axis the points are slotted along.</param>
		public void SlotDataPoints(IXYAxisPlotter secondaryAxisPlotter) {
			if ((secondaryAxisPlotter == null) || (secondaryAxisPlotter.GroupingFunc == null) || (this.dataPoints.Count < 2))
				return;
			if (!this.series.IsAggregationEnabled && !this.series.RequiresSlottedLayout)
				return;

			bool isHorizontal = this.IsHorizontal;
			var grouping = secondaryAxisPlotter.GroupingFunc;
			var slotted = new List<XYDataPoint>();
			XYDataPoint current = null;
			int count = 0;
			foreach (var dataPoint in this.dataPoints) {
				var key = isHorizontal ? dataPoint.XValue : dataPoint.YValue;
				if ((current != null) && grouping(isHorizontal ? current.XValue : current.YValue, key)) {
					count++;
					if (isHorizontal) {
						current.XValue = current.XValueResolved = Aggregate(this.series.PrimaryAggregationKind, current.XValue, count, dataPoint.XValue);
						current.YValue = Aggregate(this.series.SecondaryAggregationKind, current.YValue, count, dataPoint.YValue);
						current.YValueResolved = Aggregate(this.series.SecondaryAggregationKind, current.YValueResolved, count, dataPoint.YValueResolved);
					}
					else {
						current.YValue = current.YValueResolved = Aggregate(this.series.PrimaryAggregationKind, current.YValue, count, dataPoint.YValue);
						current.XValue = Aggregate(this.series.SecondaryAggregationKind, current.XValue, count, dataPoint.XValue);
						current.XValueResolved = Aggregate(this.series.SecondaryAggregationKind, current.XValueResolved, count, dataPoint.XValueResolved);
					}
					continue;
				}

				current = new XYDataPoint() {
					Index = slotted.Count,
					OriginalValue = dataPoint.OriginalValue,
					StackedDataPoint = dataPoint.StackedDataPoint,
					XValue = dataPoint.XValue,
					XValueResolved = dataPoint.XValueResolved,
					YValue = dataPoint.YValue,
					YValueResolved = dataPoint.YValueResolved
				};
				count = 1;
				slotted.Add(current);
			}

			this.dataPoints.Clear();
			this.dataPoints.AddRange(slotted);
			this.UpdateBounds();
		}

		#endregion

		#region Public Properties

		public int Count { get { return this.dataPoints.Count; } }
		public long DataPointCountBeforeSlotting { get; private set; }
		public XYDataPoint FirstDataPoint { get; private set; }
		public XYDataPoint LastDataPoint { get; private set; }
		public XYDataPoint MaxXDataPoint { get; private set; }
		public object MaxXValue { get { return (this.MaxXDataPoint != null) ? this.MaxXDataPoint.XValue : null; } }
		public object MaxXValueResolved { get; private set; }
		public object MaxXValueResolvedBeforeSlotting { get; private set; }
		public XYDataPoint MaxYDataPoint { get; private set; }
		public object MaxYValue { get { return (this.MaxYDataPoint != null) ? this.MaxYDataPoint.YValue : null; } }
		public object MaxYValueResolved { get; private set; }
		public object MaxYValueResolvedBeforeSlotting { get; private set; }
		public XYDataPoint MinXDataPoint { get; private set; }
		public object MinXValue { get { return (this.MinXDataPoint != null) ? this.MinXDataPoint.XValue : null; } }
		public object MinXValueResolved { get; private set; }
		public object MinXValueResolvedBeforeSlotting { get; private set; }
		public XYDataPoint MinYDataPoint { get; private set; }
		public object MinYValue { get { return (this.MinYDataPoint != null) ? this.MinYDataPoint.YValue : null; } }
		public object MinYValueResolved { get; private set; }
		public object MinYValueResolvedBeforeSlotting { get; private set; }
		public Type XType { get; private set; }
		public Type YType { get; private set; }

		#endregion
	}
}
