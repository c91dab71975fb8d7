using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

	/// <summary>
	/// Plots the ranges, the baseline and the series of a <see cref="MicroXYChart"/> onto its drawing canvas, and shows
	/// the tracked points while the pointer moves over the chart.
	/// </summary>
	/// <remarks>
	/// Positions are canvas coordinates: the plot area of <see cref="Width"/> by <see cref="Height"/> starts at the
	/// left and top of <see cref="Margin"/>, which leaves room for markers at the edges.
	/// </remarks>
	public class MicroXYChartPlotter {

		/// <summary>
		/// Layering runs from the ranges (0, set by the ranges) over areas and bars, the baseline and lines up to
		/// markers and the hot tracking markers; series of the same layer keep their chart order.
		/// </summary>
		internal const int AreaZIndex = 1000;
		internal const int BaselineZIndex = 1500;
		internal const int LineZIndex = 2000;
		internal const int MarkerZIndex = 3000;
		private const int HotTrackingZIndex = 4000;

		private MicroChartCanvas canvas;
		private MicroXYChart chart;
		private readonly List<UIElement> hotTrackingElements = new List<UIElement>();
		private Point hotTrackingPosition;
		private bool isHotTracking;
		private MicroXYAxisBase xAxis;
		private Type xType;
		private MicroXYAxisBase yAxis;
		private Type yType;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroXYChartPlotter"/> class.
		/// </summary>
		/// <param name="chart">The chart to plot.</param>
		/// <exception cref="ArgumentNullException"><paramref name="chart"/> is a null reference.</exception>
		internal MicroXYChartPlotter(MicroXYChart chart) {
			if (chart == null) throw new ArgumentNullException("chart");
			this.chart = chart;
		}

		/// <summary>
		/// Returns the axis for a value type.
		/// </summary>
		/// <param name="type">The value type.</param>
		/// <param name="isXAxis">Whether the axis is the X-axis.</param>
		/// <param name="minimum">The chart's minimum for the axis, or <c>null</c>.</param>
		/// <param name="maximum">The chart's maximum for the axis, or <c>null</c>.</param>
		/// <param name="baseline">The baseline value, or <c>null</c>.</param>
		/// <returns>A <see cref="MicroXYAxisBase"/>.</returns>
		private static MicroXYAxisBase CreateAxis(Type type, bool isXAxis, object minimum, object maximum, object baseline) {
			if (type == typeof(decimal))
				return new MicroXYDecimalAxis(isXAxis, minimum, maximum, baseline);
			if (type == typeof(DateTime))
				return new MicroXYDateTimeAxis(isXAxis, minimum, maximum, baseline);
			return new MicroXYDoubleAxis(isXAxis, minimum, maximum, baseline);
		}

		/// <summary>
		/// Returns the position of a value on an axis.
		/// </summary>
		/// <param name="axis">The axis.</param>
		/// <param name="type">The axis' value type.</param>
		/// <param name="value">The value.</param>
		/// <param name="fallbackPosition">The position to return when the value cannot be placed.</param>
		/// <returns>The position.</returns>
		private static double GetPosition(MicroXYAxisBase axis, Type type, object value, double fallbackPosition) {
			if ((axis == null) || (value == null) || (!DataTypeHelper.TryConvertTo(type, ref value)))
				return fallbackPosition;
			return axis.GetPosition(value);
		}

		/// <summary>
		/// Returns the margin that the markers of a series need at the edges of the plot area.
		/// </summary>
		/// <param name="series">The series.</param>
		/// <returns>Half the marker's size on each side, or <c>null</c> when the series shows no markers.</returns>
		private Thickness? GetMarkerMargin(MicroXYSeriesBase series) {
			if (series.PlottedMarkerVisibility == MicroChartMarkerVisibility.None)
				return null;

			// The marker is sized by its style, as the plotted markers will be.
			var style = series.MarkerStyle;
			if (this.SeriesStyleSelector != null)
				style = this.SeriesStyleSelector.SelectMarkerStyle(series, style);
			var marker = new MicroChartMarker() { Style = style };
			double width = (Double.IsNaN(marker.Width) ? 0 : Math.Ceiling(marker.Width / 2));
			double height = (Double.IsNaN(marker.Height) ? 0 : Math.Ceiling(marker.Height / 2));
			return new Thickness(width, height, width, height);
		}

		/// <summary>
		/// Removes the hot tracking markers from the canvas.
		/// </summary>
		private void RemoveHotTrackingElements() {
			if (this.canvas != null) {
				foreach (var element in this.hotTrackingElements)
					this.canvas.Children.Remove(element);
			}
			this.hotTrackingElements.Clear();
		}

		/// <summary>
		/// Adds a marker to the chart.
		/// </summary>
		/// <param name="x">The X coordinate of the marker's center.</param>
		/// <param name="y">The Y coordinate of the marker's center.</param>
		/// <param name="style">The marker's <see cref="Style"/>.</param>
		public void AddMarker(double x, double y, Style style) {
			this.AddMarker(x, y, style, MarkerZIndex);
		}

		/// <summary>
		/// Adds a marker to the chart at a layer.
		/// </summary>
		/// <param name="x">The X coordinate of the marker's center.</param>
		/// <param name="y">The Y coordinate of the marker's center.</param>
		/// <param name="style">The marker's <see cref="Style"/>.</param>
		/// <param name="zIndex">The layer of the marker.</param>
		/// <returns>The marker, or <c>null</c> when there is no canvas.</returns>
		private MicroChartMarker AddMarker(double x, double y, Style style, int zIndex) {
			if (this.canvas == null)
				return null;

			var marker = new MicroChartMarker() { Style = style };
			MicroChartCanvas.SetX(marker, x);
			MicroChartCanvas.SetY(marker, y);
			MicroChartCanvas.SetZIndex(marker, zIndex);
			this.canvas.Children.Add(marker);
			return marker;
		}

		/// <summary>
		/// Adds a shape to the chart.
		/// </summary>
		/// <param name="shape">The <see cref="Shape"/> to add.</param>
		public void AddShape(Shape shape) {
			if ((shape != null) && (this.canvas != null))
				this.canvas.Children.Add(shape);
		}

		/// <summary>
		/// Returns the position of a value on a value axis' baseline, kept within the plot area.
		/// </summary>
		/// <param name="valueAxis">The value axis.</param>
		/// <returns>The baseline position.</returns>
		internal double GetBaselinePosition(IMicroXYAxis valueAxis) {
			// A baseline outside the data range would put bars and area edges outside the plot;
			// they start at the nearest edge instead.
			double position = valueAxis.GetPosition(valueAxis.Baseline);
			return Math.Max(valueAxis.Offset, Math.Min(valueAxis.Offset + valueAxis.Size, position));
		}

		/// <summary>
		/// Returns the canvas position of a data point of a series.
		/// </summary>
		/// <param name="series">The series.</param>
		/// <param name="dataPoint">The data point.</param>
		/// <returns>The position; a percentage stacked series places its value as a share of the stack total.</returns>
		internal Point GetDataPointPosition(MicroXYSeriesBase series, MicroXYDataPoint dataPoint) {
			bool isPercentage = (series.StackKind == MicroXYSeriesStackKind.Percentage);
			if (series.LogicalOrientation == Orientation.Horizontal) {
				// The key is the raw category value, which is how stacked points are looked up.
				double y = (isPercentage ? this.yAxis.GetPercentagePosition(dataPoint.XValue, dataPoint.YValueResolved) : this.yAxis.GetPosition(dataPoint.YValueResolved));
				return new Point(this.xAxis.GetPosition(dataPoint.XValueResolved), y);
			}
			else {
				double x = (isPercentage ? this.xAxis.GetPercentagePosition(dataPoint.YValue, dataPoint.XValueResolved) : this.xAxis.GetPosition(dataPoint.XValueResolved));
				return new Point(x, this.yAxis.GetPosition(dataPoint.YValueResolved));
			}
		}

		/// <summary>
		/// Returns the X position of a value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="fallbackPosition">The position to return when the value is <c>null</c> or cannot be converted to the X-axis type.</param>
		/// <returns>The X position.</returns>
		public double GetXPosition(object value, double fallbackPosition) {
			return GetPosition(this.xAxis, this.xType, value, fallbackPosition);
		}

		/// <summary>
		/// Returns the Y position of a value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="fallbackPosition">The position to return when the value is <c>null</c> or cannot be converted to the Y-axis type.</param>
		/// <returns>The Y position.</returns>
		public double GetYPosition(object value, double fallbackPosition) {
			return GetPosition(this.yAxis, this.yType, value, fallbackPosition);
		}

		/// <summary>
		/// Gets the height of the plot area.
		/// </summary>
		public double Height { get; private set; }

		/// <summary>
		/// Gets whether the chart is tracking the pointer.
		/// </summary>
		public bool IsHotTracking {
			get { return this.isHotTracking; }
		}

		/// <summary>
		/// Gets the space between the plot area and the edges of the canvas.
		/// </summary>
		public Thickness Margin { get; private set; }

		/// <summary>
		/// Plots the chart.
		/// </summary>
		public void Plot() {
			this.RemoveHotTrackingElements();
			this.canvas = this.chart.Canvas;
			this.xAxis = null;
			this.yAxis = null;
			if (this.canvas == null)
				return;
			this.canvas.Children.Clear();

			var size = this.chart.CanvasSize;
			if ((size.Width <= 0) || (size.Height <= 0))
				return;

			// The data points are rebuilt in chart order, because a stacking series reads those of
			// the series before it.
			var seriesList = this.chart.Series.Where(s => (s != null) && (s.Visibility == Visibility.Visible)).ToList();
			foreach (var series in seriesList) {
				series.SeriesCount = seriesList.Count;
				double categoryLength = (series.LogicalOrientation == Orientation.Horizontal ? size.Width : size.Height);
				int optimalAggregationCount = Math.Max(1, (int)(categoryLength * series.AggregationFactor));
				series.UpdateDataPoints(this.chart.AxisBaselineValue, optimalAggregationCount);
			}

			// The axes take their types from the first series with points; the baseline belongs to
			// the value axis, which is Y unless the first series runs vertically.
			var firstSeries = seriesList.FirstOrDefault(s => s.DataPoints.Count > 0);
			this.xType = (firstSeries != null ? firstSeries.DataPoints.XType : typeof(double));
			this.yType = (firstSeries != null ? firstSeries.DataPoints.YType : typeof(double));
			bool isHorizontal = ((firstSeries == null) || (firstSeries.LogicalOrientation == Orientation.Horizontal));
			this.xAxis = CreateAxis(this.xType, true, this.chart.XAxisMinimum, this.chart.XAxisMaximum, (isHorizontal ? null : this.chart.AxisBaselineValue));
			this.yAxis = CreateAxis(this.yType, false, this.chart.YAxisMinimum, this.chart.YAxisMaximum, (isHorizontal ? this.chart.AxisBaselineValue : null));
			foreach (var series in seriesList) {
				this.xAxis.AddSeries(series);
				this.yAxis.AddSeries(series);
			}
			var ranges = this.chart.Ranges.Where(r => r != null).ToList();
			foreach (var range in ranges) {
				// A horizontal band spans Y values, a vertical one X values.
				if (range.Orientation == Orientation.Horizontal)
					this.yAxis.AddRange(range);
				else
					this.xAxis.AddRange(range);
			}

			// Size the plot area; a slotted axis can use less than the available length, and the
			// rest is split on both sides so the plot stays centered.
			Thickness margin = new Thickness(0);
			foreach (var series in seriesList)
				margin = ThicknessHelper.Max(margin, this.GetMarkerMargin(series));
			double availableWidth = Math.Max(0, size.Width - margin.Left - margin.Right);
			double availableHeight = Math.Max(0, size.Height - margin.Top - margin.Bottom);
			this.Width = Math.Max(0, this.xAxis.GetOptimalSize(availableWidth));
			this.Height = Math.Max(0, this.yAxis.GetOptimalSize(availableHeight));
			double extraWidth = Math.Floor((availableWidth - this.Width) / 2);
			double extraHeight = Math.Floor((availableHeight - this.Height) / 2);
			this.Margin = new Thickness(margin.Left + extraWidth, margin.Top + extraHeight, size.Width - this.Width - margin.Left - extraWidth, size.Height - this.Height - margin.Top - extraHeight);
			this.xAxis.Size = this.Width;
			this.xAxis.Offset = this.Margin.Left;
			this.yAxis.Size = this.Height;
			this.yAxis.Offset = this.Margin.Top;

			foreach (var range in ranges)
				range.PlotRange(this);

			if (this.chart.IsAxisBaselineVisible) {
				// The baseline crosses the whole canvas at the value axis' baseline.
				Line baseline;
				if (isHorizontal) {
					double y = this.GetBaselinePosition(this.yAxis);
					baseline = new Line() { X1 = 0, Y1 = y, X2 = size.Width, Y2 = y };
				}
				else {
					double x = this.GetBaselinePosition(this.xAxis);
					baseline = new Line() { X1 = x, Y1 = 0, X2 = x, Y2 = size.Height };
				}
				baseline.Style = this.chart.AxisBaselineStyle;
				MicroChartCanvas.SetZIndex(baseline, BaselineZIndex);
				this.AddShape(baseline);
			}

			foreach (var series in seriesList) {
				if (series.DataPoints.Count > 0)
					series.Plot(this);
			}

			// A replot while the pointer is over the chart shows the tracked points again.
			if (this.isHotTracking)
				this.UpdateHotTracking(this.hotTrackingPosition);
		}

		/// <summary>
		/// Gets the <see cref="MicroSeriesStyleSelector"/> that selects the styles of the series' parts.
		/// </summary>
		public MicroSeriesStyleSelector SeriesStyleSelector {
			get { return this.chart.SeriesStyleSelector; }
		}

		/// <summary>
		/// Starts tracking the pointer.
		/// </summary>
		/// <param name="position">The pointer position relative to the chart.</param>
		public void StartHotTracking(Point position) {
			this.isHotTracking = true;
			this.UpdateHotTracking(position);
		}

		/// <summary>
		/// Stops tracking the pointer and removes the tracked points.
		/// </summary>
		public void StopHotTracking() {
			this.isHotTracking = false;
			this.RemoveHotTrackingElements();
			this.chart.ClearValue(ToolTipService.ToolTipProperty);
		}

		/// <summary>
		/// Shows, for each series, a marker on the point nearest the pointer along the category axis, and the series'
		/// legend items in the chart's tool tip.
		/// </summary>
		/// <param name="position">The pointer position relative to the chart.</param>
		public void UpdateHotTracking(Point position) {
			this.hotTrackingPosition = position;
			this.RemoveHotTrackingElements();
			if ((this.canvas == null) || (this.xAxis == null))
				return;

			var canvasPosition = this.chart.TransformToVisual(this.canvas).TransformPoint(position);
			var legendPanel = new StackPanel();
			var selector = this.SeriesStyleSelector;
			foreach (var series in this.chart.Series) {
				if ((series == null) || (series.DataPoints == null) || (series.DataPoints.Count == 0) || (series.Visibility != Visibility.Visible))
					continue;

				// The nearest point is found along the axis the categories run on.
				bool isHorizontal = (series.LogicalOrientation == Orientation.Horizontal);
				MicroXYDataPoint nearestDataPoint = null;
				Point nearestPosition = new Point();
				double nearestDistance = Double.MaxValue;
				foreach (var dataPoint in series.DataPoints) {
					var dataPointPosition = this.GetDataPointPosition(series, dataPoint);
					double distance = Math.Abs(isHorizontal ? dataPointPosition.X - canvasPosition.X : dataPointPosition.Y - canvasPosition.Y);
					if (distance < nearestDistance) {
						nearestDistance = distance;
						nearestDataPoint = dataPoint;
						nearestPosition = dataPointPosition;
					}
				}
				if (nearestDataPoint == null)
					continue;

				var markerStyle = (selector != null ? selector.SelectMarkerStyle(series, series.MarkerStyle) : series.MarkerStyle);
				var marker = this.AddMarker(nearestPosition.X, nearestPosition.Y, markerStyle, HotTrackingZIndex);
				if (marker != null)
					this.hotTrackingElements.Add(marker);

				var legendItem = new MicroLegendItem() {
					MarkerStyle = (selector != null ? selector.SelectLegendMarkerStyle(series, series.LegendMarkerStyle) : series.LegendMarkerStyle),
					Text = String.Format(CultureInfo.CurrentCulture, series.LegendStringFormat ?? "{1}", nearestDataPoint.XValue, nearestDataPoint.YValue, series.Description)
				};
				// Without a template the legend text is shown on its own.
				legendPanel.Children.Add(new ContentControl() { Content = (series.LegendItemTemplate != null ? legendItem : legendItem.Text), ContentTemplate = series.LegendItemTemplate });
			}

			if (legendPanel.Children.Count > 0)
				ToolTipService.SetToolTip(this.chart, legendPanel);
			else
				this.chart.ClearValue(ToolTipService.ToolTipProperty);
		}

		/// <summary>
		/// Gets the width of the plot area.
		/// </summary>
		public double Width { get; private set; }

		/// <summary>
		/// Gets the X-axis of the last plot.
		/// </summary>
		internal IMicroXYAxis XAxis {
			get { return this.xAxis; }
		}

		/// <summary>
		/// Gets the Y-axis of the last plot.
		/// </summary>
		internal IMicroXYAxis YAxis {
			get { return this.yAxis; }
		}

	}

}
