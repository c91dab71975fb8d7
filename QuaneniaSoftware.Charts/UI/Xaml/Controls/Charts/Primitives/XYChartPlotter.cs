using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuaneniaSoftware.Products.Charts;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Renders an <see cref="XYChart"/>: it reads the series' data points, finds their axes, builds
	/// the axis visuals, the grid and the legend, and, once the chart panel has sized the plot,
	/// draws the ranges, the baselines, the series, their markers and their labels.
	/// </summary>
	internal class XYChartPlotter : IAxisProvider {

		private readonly AxisPlotterProvider axisProvider;
		private readonly List<AxisVisual> axisVisuals = new List<AxisVisual>();
		private readonly AxisVisualProvider axisVisualProvider = new AxisVisualProvider();
		private readonly XYChart chart;
		private readonly GridVisual gridVisual;
		private readonly DataPointLabeler labeler = new DataPointLabeler();
		private readonly Legend legend = new Legend();
		private readonly XYSeriesMarkerPlotter markerPlotter = new XYSeriesMarkerPlotter();
		private readonly ChartCanvas seriesSurface = new ChartCanvas();
		private bool isDirty = true;
		private ChartPanel panel;

		/// <summary>
		/// Initializes a new instance of the <see cref="XYChartPlotter"/> class.
		/// </summary>
		/// <param name="chart">The chart to render.</param>
		public XYChartPlotter(XYChart chart) {
			if (chart == null)
				throw new ArgumentNullException(nameof(chart));

			this.chart = chart;
			this.axisProvider = new AxisPlotterProvider(chart);
			this.gridVisual = new GridVisual(this);
			this.legend.ItemsSource = chart.LegendKeys;
		}

		#region Private Methods

		private IXYAxisPlotter GetCategoryAxis(XYSeriesBase series) {
			return (series.LogicalOrientation == Orientation.Horizontal) ? this.axisProvider.GetXAxis(series) : this.axisProvider.GetYAxis(series);
		}

		/// <summary>
		/// Returns the text of a data point label.
		/// </summary>
		internal static string GetLabelText(SeriesBase series, XYDataPoint dataPoint) {
			if (series.LabelFunc != null)
				return series.LabelFunc(dataPoint.XValue, dataPoint.YValue, dataPoint.OriginalValue, dataPoint.XValueResolved, dataPoint.YValueResolved);

			// By default a label shows the point's value: Y for a horizontal series, X for a vertical one.
			var format = series.LabelFormat ?? ((series.LogicalOrientation == Orientation.Horizontal) ? "{1}" : "{0}");
			return string.Format(CultureInfo.CurrentCulture, format, dataPoint.XValue, dataPoint.YValue, dataPoint.OriginalValue, dataPoint.XValueResolved, dataPoint.YValueResolved);
		}

		/// <summary>
		/// Returns the legend text of a series: its description, or "Series n", through its legend format.
		/// </summary>
		internal static string GetLegendText(XYSeriesBase series, string defaultLabel) {
			var label = series.Description ?? defaultLabel;
			if (series.LegendStringFormat != null)
				return string.Format(CultureInfo.CurrentCulture, series.LegendStringFormat, label, series.Index + 1);
			return label;
		}

		private IEnumerable<XYSeriesBase> GetVisibleSeries() {
			return this.chart.SeriesOrDesignData.Where(series => (series != null) && (series.Visibility == Visibility.Visible));
		}

		private void OnPlotArranged(Size plotSize) {
			if (this.isDirty || (plotSize != this.PlotSize))
				this.Plot(plotSize);
		}

		/// <summary>
		/// Draws a line across the plot at the baseline of each value axis.
		/// </summary>
		private void PlotBaselines() {
			if (!this.chart.IsAxisBaselineVisible)
				return;

			var valueAxes = this.GetVisibleSeries()
				.Select(series => (series.LogicalOrientation == Orientation.Horizontal) ? this.axisProvider.GetYAxis(series) : this.axisProvider.GetXAxis(series))
				.Where(axis => axis != null)
				.Distinct();
			foreach (var axis in valueAxes) {
				var line = new Line() { Style = this.chart.AxisBaselineStyle, IsHitTestVisible = false };
				if (axis.IsXAxis) {
					var x = this.GetXPixel(axis.GetBaselinePosition());
					line.X1 = line.X2 = x;
					line.Y2 = this.PlotSize.Height;
				}
				else {
					var y = this.GetYPixel(axis.GetBaselinePosition());
					line.Y1 = line.Y2 = y;
					line.X2 = this.PlotSize.Width;
				}
				this.AddShape(line);
			}
		}

		/// <summary>
		/// Fills a band across the plot for each range of the axes.
		/// </summary>
		private void PlotRanges() {
			foreach (var axis in this.XAxes.Concat(this.YAxes)) {
				if (axis.Axis == null)
					continue;
				foreach (var range in axis.Axis.Ranges) {
					if ((range == null) || (range.Visibility != Visibility.Visible))
						continue;
					var minimum = axis.GetRangeMinimumPosition(range);
					var maximum = axis.GetRangeMaximumPosition(range);
					if (double.IsNaN(minimum) || double.IsNaN(maximum))
						continue;

					Rect bounds;
					if (axis.IsXAxis) {
						var x1 = this.GetXPixel(minimum);
						var x2 = this.GetXPixel(maximum);
						bounds = new Rect(Math.Min(x1, x2), 0, Math.Abs(x2 - x1), this.PlotSize.Height);
					}
					else {
						var y1 = this.GetYPixel(minimum);
						var y2 = this.GetYPixel(maximum);
						bounds = new Rect(0, Math.Min(y1, y2), this.PlotSize.Width, Math.Abs(y2 - y1));
					}
					this.AddShape(new Rectangle() { Fill = range.Background, Opacity = range.Opacity, IsHitTestVisible = false }, bounds);
				}
			}
		}

		/// <summary>
		/// Builds one axis visual per axis plotter and puts them in the panel.
		/// </summary>
		private void UpdateAxisVisuals() {
			if (this.panel != null) {
				foreach (var axisVisual in this.axisVisuals)
					this.panel.Children.Remove(axisVisual);
			}
			this.axisVisuals.Clear();

			foreach (var axis in this.XAxes)
				this.axisVisuals.Add(this.axisVisualProvider.GetXAxisVisual(axis));
			foreach (var axis in this.YAxes)
				this.axisVisuals.Add(this.axisVisualProvider.GetYAxisVisual(axis));

			if (this.panel != null) {
				foreach (var axisVisual in this.axisVisuals)
					this.panel.Children.Add(axisVisual);
			}
		}

		/// <summary>
		/// Builds one legend key per visible series.
		/// </summary>
		private void UpdateLegendKeys() {
			var legendKeys = this.chart.LegendKeys;
			legendKeys.Clear();
			var styleSelector = this.SeriesStyleSelector;
			foreach (var series in this.GetVisibleSeries()) {
				var markerStyle = (styleSelector != null) ? styleSelector.SelectLegendMarkerStyle(series, series.LegendMarkerStyle) : series.LegendMarkerStyle;
				legendKeys.Add(new LegendKey() {
					Label = GetLegendText(series, SR.GetString(SRName.UIChartLegendSeriesLabel, series.Index + 1)),
					LegendMarkerStyle = markerStyle
				});
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Adds a marker centred on a point of the plot.
		/// </summary>
		public void AddMarker(double x, double y, Style style) {
			var marker = new ChartMarker() { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, IsHitTestVisible = false };
			if (style != null)
				marker.Style = style;
			ChartCanvas.SetX(marker, x);
			ChartCanvas.SetY(marker, y);
			this.seriesSurface.Children.Add(marker);
		}

		/// <summary>
		/// Adds the markers and the labels of a series' data points.
		/// </summary>
		public void AddMarkersAndLabels(XYSeriesBase series, IXYAxisPlotter xAxis, IXYAxisPlotter yAxis, ChartMarkerVisibility markerVisibility, LabelPositioningMode positioningMode) {
			bool isHorizontal = (series.LogicalOrientation == Orientation.Horizontal);
			var valueAxis = isHorizontal ? yAxis : xAxis;
			var baseline = valueAxis.Baseline;
			bool hasMarkers = (markerVisibility != ChartMarkerVisibility.None);
			bool hasLabels = (series.LabelVisibility != LabelVisibility.Hidden);
			if (hasMarkers)
				this.markerPlotter.Update(series, this, markerVisibility);

			foreach (var dataPoint in series.DataPoints.ToList()) {
				var point = this.GetPoint(dataPoint, xAxis, yAxis);
				if (double.IsNaN(point.X) || double.IsNaN(point.Y))
					continue;

				if (hasMarkers)
					this.markerPlotter.AddMarker(dataPoint, point.X, point.Y, baseline, !isHorizontal);

				if (hasLabels) {
					var value = isHorizontal ? dataPoint.YValueResolved : dataPoint.XValueResolved;
					this.labeler.AddLabel(new LabelInfo() {
						Angle = series.LabelAngle,
						DataPointPosition = point,
						IsAboveBaseline = (DataTypeHelper.Compare(value, baseline) >= 0),
						IsHorizontal = isHorizontal,
						LabelOriginX = point.X,
						LabelOriginY = point.Y,
						PositioningMode = positioningMode,
						SeriesIndex = series.Index,
						Style = series.LabelStyle,
						Text = GetLabelText(series, dataPoint),
						Visibility = series.LabelVisibility
					});
				}
			}
		}

		/// <summary>
		/// Adds a shape that covers the plot, with points in plot coordinates.
		/// </summary>
		public void AddShape(UIElement shape) {
			this.seriesSurface.Children.Add(shape);
		}

		/// <summary>
		/// Adds an element sized and placed at bounds in plot coordinates.
		/// </summary>
		public void AddShape(FrameworkElement element, Rect bounds) {
			element.HorizontalAlignment = HorizontalAlignment.Left;
			element.VerticalAlignment = VerticalAlignment.Top;
			element.Width = bounds.Width;
			element.Height = bounds.Height;
			ChartCanvas.SetX(element, bounds.X);
			ChartCanvas.SetY(element, bounds.Y);
			this.seriesSurface.Children.Add(element);
		}

		/// <summary>
		/// Returns the place of a bar series among the bars that share a slot: series that stack
		/// share the place of the first of them.
		/// </summary>
		public void GetBarSlot(BarSeriesBase series, out int barIndex, out int barCount) {
			var categoryAxis = this.GetCategoryAxis(series);
			var groups = new List<BarSeriesBase>();
			barIndex = 0;
			foreach (var barSeries in this.GetVisibleSeries().OfType<BarSeriesBase>()) {
				if ((barSeries.LogicalOrientation != series.LogicalOrientation) || (this.GetCategoryAxis(barSeries) != categoryAxis))
					continue;

				var stackBase = barSeries;
				while (stackBase.GetPreviousStackedSeries() is BarSeriesBase)
					stackBase = (BarSeriesBase)stackBase.GetPreviousStackedSeries();
				if (!groups.Contains(stackBase))
					groups.Add(stackBase);
				if (barSeries == series)
					barIndex = groups.IndexOf(stackBase);
			}
			barCount = Math.Max(1, groups.Count);
		}

		/// <summary>
		/// Returns the pixel point of a data point in the plot; a coordinate is NaN where the point has no place.
		/// </summary>
		public Point GetPoint(XYDataPoint dataPoint, IXYAxisPlotter xAxis, IXYAxisPlotter yAxis) {
			return new Point(this.GetXPixel(xAxis.GetPositionForValue(dataPoint)), this.GetYPixel(yAxis.GetPositionForValue(dataPoint)));
		}

		/// <summary>
		/// Returns the X pixel of a position along the X axis, from 0 at the left.
		/// </summary>
		public double GetXPixel(double position) {
			return position * this.PlotSize.Width;
		}

		/// <summary>
		/// Returns the Y pixel of a position along the Y axis, from 0 at the bottom.
		/// </summary>
		public double GetYPixel(double position) {
			return (1 - position) * this.PlotSize.Height;
		}

		/// <summary>
		/// Passes the pointer position, relative to the plot, to the labels that wait for it.
		/// </summary>
		public void NotifyPointerMoved(Point position) {
			this.labeler.NotifyMouseMoved(position);
		}

		/// <summary>
		/// Draws the plot at a size: ticks, grid, ranges, baselines, series and labels, then the axes.
		/// </summary>
		public void Plot(Size plotSize) {
			this.PlotSize = plotSize;
			this.isDirty = false;

			foreach (var axis in this.XAxes.Concat(this.YAxes))
				axis.UpdateTickIntervals(plotSize);

			this.gridVisual.LineMajorBrush = this.chart.GridLineMajorBrush;
			this.gridVisual.LineMinorBrush = this.chart.GridLineMinorBrush;
			this.gridVisual.LineMajorVisibility = this.chart.GridLineMajorVisibility;
			this.gridVisual.LineMinorVisibility = this.chart.GridLineMinorVisibility;
			this.gridVisual.StripeBrush = this.chart.GridStripeBrush;
			this.gridVisual.StripeAlternatingBrush = this.chart.GridStripeAlternatingBrush;
			this.gridVisual.StripeVisibility = this.chart.GridStripeVisibility;
			this.gridVisual.Refresh(plotSize);

			this.seriesSurface.Children.Clear();
			this.labeler.ClearLabels();
			this.labeler.LabelCollisionMode = this.chart.LabelCollisionMode;

			this.PlotRanges();
			this.PlotBaselines();
			foreach (var series in this.GetVisibleSeries()) {
				var xAxis = this.axisProvider.GetXAxis(series);
				var yAxis = this.axisProvider.GetYAxis(series);
				if ((xAxis != null) && (yAxis != null) && (series.DataPoints != null))
					series.Plot(this, xAxis, yAxis);
			}
			this.labeler.FinalizeLabels(plotSize);

			foreach (var axisVisual in this.axisVisuals) {
				var size = axisVisual.AxisPlotter.IsXAxis ? new Size(plotSize.Width, axisVisual.DesiredSize.Height) : new Size(axisVisual.DesiredSize.Width, plotSize.Height);
				axisVisual.Refresh(size);
				axisVisual.InvalidateMeasure();
			}
		}

		/// <summary>
		/// Reads the series' data points again, rebuilds the axes, the axis visuals and the legend, and
		/// asks for a new plot.
		/// </summary>
		public void Refresh() {
			var allSeries = this.chart.SeriesOrDesignData.Where(series => series != null).ToList();
			for (int index = 0; index < allSeries.Count; index++) {
				allSeries[index].Index = index;
				allSeries[index].SeriesCount = allSeries.Count;
			}
			// Stacked series read the series below them, so the points are read in chart order.
			foreach (var series in allSeries)
				series.UpdateDataPoints();

			this.axisProvider.Refresh();
			foreach (var series in this.GetVisibleSeries()) {
				var categoryAxis = this.GetCategoryAxis(series);
				if ((categoryAxis != null) && (series.DataPoints != null))
					series.DataPoints.SlotDataPoints(categoryAxis);
			}

			this.UpdateAxisVisuals();
			this.UpdateLegendKeys();
			this.legend.Style = this.chart.LegendStyle;

			this.isDirty = true;
			if (this.panel != null)
				this.panel.InvalidateMeasure();
			if ((this.PlotSize.Width > 0) && (this.PlotSize.Height > 0))
				this.Plot(this.PlotSize);
		}

		/// <summary>
		/// Sets the chart panel that lays out the plot, and fills it.
		/// </summary>
		public void SetChartPanel(ChartPanel newPanel) {
			if (this.panel != null) {
				this.panel.PlotArranged = null;
				this.panel.Children.Clear();
			}

			this.panel = newPanel;
			if (this.panel != null) {
				this.panel.Children.Clear();
				this.panel.Children.Add(this.gridVisual);
				this.panel.Children.Add(this.seriesSurface);
				this.panel.Children.Add(this.labeler);
				this.panel.Children.Add(this.legend);
				foreach (var axisVisual in this.axisVisuals)
					this.panel.Children.Add(axisVisual);
				this.panel.PlotArranged = this.OnPlotArranged;
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the size of the plot at the last plot.
		/// </summary>
		public Size PlotSize { get; private set; }

		/// <summary>
		/// Gets the chart's series style selector.
		/// </summary>
		public ISeriesStyleSelector SeriesStyleSelector {
			get { return this.chart.SeriesStyleSelector; }
		}

		/// <summary>
		/// Gets the plotters of the X axes in use.
		/// </summary>
		public IEnumerable<IXYAxisPlotter> XAxes {
			get { return this.axisProvider.XAxes; }
		}

		/// <summary>
		/// Gets the plotters of the Y axes in use.
		/// </summary>
		public IEnumerable<IXYAxisPlotter> YAxes {
			get { return this.axisProvider.YAxes; }
		}

		#endregion
	}
}
