using System;
using System.Collections;
using System.Linq;
using QuaneniaSoftware.UI.Xaml.Controls.Charts;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Xunit;

namespace QuaneniaSoftware.Tests.Charts {

	/// <summary>
	/// The data behind an XY chart: points read through property paths, stacked, slotted, and placed on axes.
	/// </summary>
	public class XYDataTests {

		private class Sale {
			public string Month { get; set; }
			public double Amount { get; set; }
		}

		private class ReturnedSale : Sale {
			public Sale Original { get; set; }
		}

		private class FakeSeries : IXYSeries {
			private static readonly PropertyPathParser parser = new PropertyPathParser();

			public FakeSeries(IEnumerable items, string xPath, string yPath, IXYSeries previous = null) {
				this.Items = items;
				this.Previous = previous;
				var itemType = items.Cast<object>().First().GetType();
				this.XResolver = parser.ParsePropertyPath(xPath, itemType, true);
				this.YResolver = parser.ParsePropertyPath(yPath, itemType, false);
				this.StackKind = (previous != null) ? XYSeriesStackKind.Normal : XYSeriesStackKind.None;
			}

			public IEnumerable Items;
			public IXYSeries Previous;
			public PropertyPathResolver XResolver;
			public PropertyPathResolver YResolver;
			public IXYDataPointCollection DataPoints { get; set; }
			public IXYSeries GetPreviousStackedSeriesIfStacked() { return this.Previous; }
			public IEnumerable GetItemsSourceAsEnumerable() { return this.Items; }
			public Type GetXType() { return DataTypeHelper.NormalizeType((this.XResolver != null) ? this.XResolver.PropertyType : typeof(double)); }
			public Type GetYType() { return DataTypeHelper.NormalizeType(this.YResolver.PropertyType); }
			public PropertyPathResolver GetXPathResolver() { return this.XResolver; }
			public PropertyPathResolver GetYPathResolver() { return this.YResolver; }
			public bool IsAggregationEnabled { get; set; }
			public Orientation LogicalOrientation { get { return Orientation.Horizontal; } }
			public AggregationKind PrimaryAggregationKind { get { return AggregationKind.First; } }
			public AggregationKind SecondaryAggregationKind { get; set; }
			public XYSeriesStackKind StackKind { get; set; }
			public string XPath { get { return null; } }
			public string YPath { get { return null; } }
			public bool RequiresSlottedLayout { get; set; }
		}

		private static FakeSeries CreateSeries(double[] amounts, string xPath = null, IXYSeries previous = null) {
			var sales = amounts.Select((amount, index) => new Sale() { Month = "M" + index, Amount = amount }).ToList();
			var series = new FakeSeries(sales, xPath, "Amount", previous);
			series.DataPoints = new XYDataPointCollection(series);
			return series;
		}

		/// <summary>
		/// A series' points take their values through the paths, the index standing in for a missing category path,
		/// and a stacked series adds the values of the series below at the same category.
		/// </summary>
		[Fact]
		public void PointsReadAndStack() {
			var lower = CreateSeries(new[] { 1.0, 2.0, 3.0 });
			var upper = CreateSeries(new[] { 10.0, 20.0, 30.0 }, null, lower);

			var points = upper.DataPoints.ToList();
			Assert.Equal(new object[] { 0.0, 1.0, 2.0 }, points.Select(p => p.XValue));
			Assert.Equal(new object[] { 11.0, 22.0, 33.0 }, points.Select(p => p.YValueResolved));
			Assert.Same(lower.DataPoints.ElementAt(1), points[1].StackedDataPoint);
			Assert.Equal(33.0, upper.DataPoints.MaxYValueResolved);
			Assert.Equal(30.0, upper.DataPoints.MaxYValue);
		}

		/// <summary>
		/// A path that names no property fails when it is parsed; an empty category path gives way to the index.
		/// </summary>
		[Fact]
		public void PropertyPaths() {
			var parser = new PropertyPathParser();

			Assert.Throws<InvalidPropertyPathException>(() => parser.ParsePropertyPath("Price", typeof(Sale), false));
			Assert.Null(parser.ParsePropertyPath(null, typeof(Sale), true));
			Assert.Equal(5.0, parser.ParsePropertyPath(null, typeof(double), false).GetValue(5.0));
			Assert.Equal(typeof(string), parser.ParsePropertyPath("Month", typeof(Sale), false).PropertyType);
		}

		/// <summary>
		/// A path reads properties that the items inherit, and a null met part way along it gives null.
		/// </summary>
		[Fact]
		public void PropertyPathsReadInheritedPropertiesAndStopAtNull() {
			var parser = new PropertyPathParser();
			var item = new ReturnedSale() { Amount = 4.0 };

			Assert.Equal(4.0, parser.ParsePropertyPath("Amount", typeof(ReturnedSale), false).GetValue(item));
			Assert.Null(parser.ParsePropertyPath("Original.Amount", typeof(ReturnedSale), false).GetValue(item));
		}

		/// <summary>
		/// Points that fall into one slot of the category axis merge when the series aggregates, by its aggregation kind.
		/// </summary>
		[Fact]
		public void SlottingAggregates() {
			var series = CreateSeries(new[] { 1.0, 5.0, 3.0, 7.0 });
			series.IsAggregationEnabled = true;
			series.SecondaryAggregationKind = AggregationKind.Maximum;
			var sameSlot = new Func<object, object, bool>((x, y) => Math.Floor((double)x / 2) == Math.Floor((double)y / 2));

			series.DataPoints.SlotDataPoints(new SlotAxis(sameSlot));

			Assert.Equal(new object[] { 5.0, 7.0 }, series.DataPoints.Select(p => p.YValue));
			Assert.Equal(4, series.DataPoints.DataPointCountBeforeSlotting);
		}

		/// <summary>
		/// A value axis rounds its range out to whole major intervals, about one every 50 pixels, and places its ticks in
		/// pixels: from the left on an X axis, from the top on a Y axis.
		/// </summary>
		[Fact]
		public void ValueAxisRangeAndTicks() {
			IXYAxisPlotter axis = new XYDoubleAxisPlotter(null, false, 3);
			axis.AddSeries(CreateSeries(new[] { 0.0, 47.0, 12.0 }));

			axis.UpdateTickIntervals(new Size(300, 300));

			Assert.Equal(0.0, axis.Minimum);
			Assert.Equal(50.0, axis.Maximum);
			Assert.Equal(new[] { "0", "10", "20", "30", "40", "50" }, axis.TickMajorPositions.Select(t => t.Label));
			Assert.Equal(300.0, axis.TickMajorPositions.First().Position);
			Assert.Equal(0.3, axis.GetPositionForValue(new XYDataPointProbe(15.0).Point), 9);
		}

		/// <summary>
		/// On a percentage axis each point sits at its share of the stack total at its category.
		/// </summary>
		[Fact]
		public void PercentageAxisPlacesShareOfStack() {
			var lower = CreateSeries(new[] { 1.0, 3.0 });
			lower.StackKind = XYSeriesStackKind.Percentage;
			var upper = CreateSeries(new[] { 1.0, 1.0 }, null, lower);
			upper.StackKind = XYSeriesStackKind.Percentage;
			IXYAxisPlotter axis = new XYPercentageAxisPlotter(null, false);
			axis.AddSeries(lower);
			axis.AddSeries(upper);

			Assert.Equal(0.5, axis.GetPositionForValue(lower.DataPoints.First()), 9);
			Assert.Equal(0.75, axis.GetPositionForValue(lower.DataPoints.Last()), 9);
			Assert.Equal(1.0, axis.GetPositionForValue(upper.DataPoints.Last()), 9);
		}

		/// <summary>
		/// Tick labels stepped by a fractional interval read as the interval's multiples, without floating point tails.
		/// </summary>
		[Fact]
		public void FractionalTickLabels() {
			// The X values are the indexes 0 and 1, stepped by 0.2.
			IXYAxisPlotter axis = new XYDoubleAxisPlotter(null, true, 2);
			axis.AddSeries(CreateSeries(new[] { 4.0, 5.0 }));

			axis.UpdateTickIntervals(new Size(300, 100));

			Assert.Equal(new[] { "0", "0.2", "0.4", "0.6", "0.8", "1" }, axis.TickMajorPositions.Select(t => t.Label));
		}

		/// <summary>
		/// Text values go on a category axis, each in the middle of its own slot.
		/// </summary>
		[Fact]
		public void CategoryAxisSlots() {
			IXYAxisPlotter axis = new XYCategoryAxisPlotter(typeof(string), true);
			axis.AddSeries(CreateSeries(new[] { 1.0, 2.0, 3.0, 4.0 }, "Month"));

			axis.UpdateTickIntervals(new Size(400, 100));

			Assert.Equal(4, axis.SlotCount);
			Assert.Equal(new[] { 50.0, 150.0, 250.0, 350.0 }, axis.TickMajorPositions.Select(t => t.Position));
			Assert.Equal("M2", axis.GetValue(0.6));
		}

		/// <summary>
		/// Date axes step by the shortest calendar interval that gives ticks no closer than asked.
		/// </summary>
		[Theory]
		[InlineData(0.5, 12, TimeUnit.Hour)]
		[InlineData(5, 1, TimeUnit.Week)]
		[InlineData(40, 3, TimeUnit.Month)]
		public void DateIntervals(double roughDays, double interval, TimeUnit unit) {
			var result = XYDateTimeAxisPlotter.GetNiceInterval(roughDays);

			Assert.Equal(interval, result.Interval);
			Assert.Equal(unit, result.Unit);
		}

		/// <summary>
		/// A line shown on one side of the baseline is cut there: values grow upward in a horizontal series and
		/// rightward in a vertical one. A line shown on both sides is not cut.
		/// </summary>
		[Theory]
		[InlineData(LineSeriesVisibility.Positive, Orientation.Horizontal, 100, 30, 100, 80)]
		[InlineData(LineSeriesVisibility.Negative, Orientation.Horizontal, 100, 80, 100, 30)]
		[InlineData(LineSeriesVisibility.Positive, Orientation.Vertical, 150, 50, 30, 50)]
		[InlineData(LineSeriesVisibility.Negative, Orientation.Vertical, 30, 50, 150, 50)]
		public void LineShowsOnlyItsSideOfBaseline(LineSeriesVisibility visibility, Orientation orientation, double keptX, double keptY, double cutX, double cutY) {
			var plotSize = new Size(200, 100);

			var bounds = LineSeriesBase.GetLineClipBounds(visibility, orientation, 60, plotSize).Value;

			Assert.True(bounds.Contains(new Point(keptX, keptY)));
			Assert.False(bounds.Contains(new Point(cutX, cutY)));
			Assert.Null(LineSeriesBase.GetLineClipBounds(LineSeriesVisibility.All, orientation, 60, plotSize));
		}

		private class XYDataPointProbe {
			public XYDataPointProbe(double y) {
				var series = CreateSeries(new[] { y });
				this.Point = series.DataPoints.First();
			}

			public XYDataPoint Point;
		}

		private class SlotAxis : IXYAxisPlotter {
			public SlotAxis(Func<object, object, bool> groupingFunc) { this.GroupingFunc = groupingFunc; }
			public Func<object, object, bool> GroupingFunc { get; private set; }
			public void AddSeries(IXYSeries series) { }
			public bool AreLabelsVisible { get { return true; } }
			public bool AreMajorTicksVisible { get { return true; } }
			public bool AreMinorTicksVisible { get { return true; } }
			public XYAxisBase Axis { get; set; }
			public QuaneniaSoftware.UI.Xaml.Unit BarSpacing { get { return default(QuaneniaSoftware.UI.Xaml.Unit); } }
			public QuaneniaSoftware.UI.Xaml.Unit BarGroupSpacing { get { return default(QuaneniaSoftware.UI.Xaml.Unit); } }
			public object Baseline { get { return 0.0; } }
			public double GetBaselinePosition() { return 0; }
			public double GetPositionForValue(XYDataPoint dataPoint) { return 0; }
			public double GetRangeMaximumPosition(XYRange range) { return 0; }
			public double GetRangeMinimumPosition(XYRange range) { return 0; }
			public object GetValue(double position) { return null; }
			public bool IsXAxis { get { return true; } }
			public double LabelAngle { get { return 0; } }
			public string LabelFormat { get { return null; } }
			public Windows.UI.Xaml.Style LabelStyle { get { return null; } }
			public object Maximum { get { return null; } }
			public object Minimum { get { return null; } }
			public AxisPosition Position { get { return AxisPosition.NearEdge; } }
			public int? SlotCount { get { return null; } }
			public object SlotInterval { get { return null; } }
			public System.Collections.Generic.IEnumerable<AxisTick> TickMajorPositions { get { return null; } }
			public System.Collections.Generic.IEnumerable<AxisTick> TickMinorPositions { get { return null; } }
			public Windows.UI.Xaml.Style TickMajorStyle { get { return null; } }
			public Windows.UI.Xaml.Style TickMinorStyle { get { return null; } }
			public object Title { get { return null; } }
			public Windows.UI.Xaml.Style TitleStyle { get { return null; } }
			public void UpdateTickIntervals(Size plotSize) { }
		}
	}
}
