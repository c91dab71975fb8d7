using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Serves as the base class for series drawn through their data points: lines, areas and
	/// scatter plots.
	/// </summary>
	public abstract class LineSeriesBase : XYSeriesBase {

		/// <summary>
		/// Identifies the <see cref="LabelPositioningMode"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelPositioningModeProperty = DependencyProperty.Register("LabelPositioningMode", typeof(LabelPositioningMode), typeof(LineSeriesBase), new PropertyMetadata(LabelPositioningMode.FromBaseline, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LineKind"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LineKindProperty = DependencyProperty.Register("LineKind", typeof(XYSeriesLineKind), typeof(LineSeriesBase), new PropertyMetadata(XYSeriesLineKind.Normal, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LineStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LineStyleProperty = DependencyProperty.Register("LineStyle", typeof(Style), typeof(LineSeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="MarkerVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MarkerVisibilityProperty = DependencyProperty.Register("MarkerVisibility", typeof(ChartMarkerVisibility), typeof(LineSeriesBase), new PropertyMetadata(ChartMarkerVisibility.None, OnPropertyChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="LineSeriesBase"/> class.
		/// </summary>
		internal LineSeriesBase() {
		}

		/// <summary>
		/// Gets whether the area under the line is filled.
		/// </summary>
		internal virtual bool HasArea {
			get { return false; }
		}

		/// <summary>
		/// Gets whether the line through the points is drawn.
		/// </summary>
		internal virtual bool HasLine {
			get { return (this.PlottedLineVisibility != LineSeriesVisibility.None); }
		}

		/// <summary>
		/// Gets which parts of the line are drawn: the part on or above the baseline, the part below it, or both.
		/// </summary>
		internal virtual LineSeriesVisibility PlottedLineVisibility {
			get { return LineSeriesVisibility.All; }
		}

		/// <summary>
		/// Gets which points show a marker.
		/// </summary>
		internal virtual ChartMarkerVisibility PlottedMarkerVisibility {
			get { return this.MarkerVisibility; }
		}

		/// <summary>
		/// Adds the points to the manager, with a corner point between each pair for a step line.
		/// </summary>
		private void AddPoints(LineSeriesPointManager manager, IList<Point> points) {
			bool isStep = (this.LineKind == XYSeriesLineKind.Step);
			bool isHorizontal = (this.LogicalOrientation == Orientation.Horizontal);
			for (int index = 0; index < points.Count; index++) {
				if (isStep && (index > 0)) {
					var previous = points[index - 1];
					manager.AddPoint(isHorizontal ? new Point(points[index].X, previous.Y) : new Point(previous.X, points[index].Y));
				}
				manager.AddPoint(points[index]);
			}
		}

		/// <summary>
		/// Plots the area, the line, the markers and the labels of the series.
		/// </summary>
		internal override void Plot(XYChartPlotter plotter, IXYAxisPlotter xAxis, IXYAxisPlotter yAxis) {
			if ((this.DataPoints == null) || (this.DataPoints.Count == 0))
				return;

			var dataPoints = this.DataPoints.ToList();
			var points = new List<Point>();
			foreach (var dataPoint in dataPoints) {
				var point = plotter.GetPoint(dataPoint, xAxis, yAxis);
				if (!double.IsNaN(point.X) && !double.IsNaN(point.Y))
					points.Add(point);
			}

			var styleSelector = plotter.SeriesStyleSelector;
			if (points.Count > 1) {
				bool hasArea = this.HasArea;
				bool hasLine = this.HasLine;
				var manager = new LineSeriesPointManager(hasArea, hasLine, false);
				this.AddPoints(manager, points);
				if (this.LineKind == XYSeriesLineKind.Spline)
					manager.ConvertToSplinePoints();

				if (hasArea) {
					var areaPoints = manager.AreaPoints;
					this.CloseArea(plotter, areaPoints, dataPoints, xAxis, yAxis);

					var areaStyle = ((AreaSeries)this).AreaStyle;
					var polygon = new Polygon() { Points = areaPoints, Style = (styleSelector != null) ? styleSelector.SelectAreaStyle(this, areaStyle) : areaStyle };
					plotter.AddShape(polygon);
				}
				if (hasLine) {
					var polyline = new Polyline() { Points = manager.LinePoints, Style = (styleSelector != null) ? styleSelector.SelectLineStyle(this, this.LineStyle) : this.LineStyle };
					var baselinePixel = (this.LogicalOrientation == Orientation.Horizontal) ? plotter.GetYPixel(yAxis.GetBaselinePosition()) : plotter.GetXPixel(xAxis.GetBaselinePosition());
					var clipBounds = GetLineClipBounds(this.PlottedLineVisibility, this.LogicalOrientation, baselinePixel, plotter.PlotSize);
					if (clipBounds.HasValue)
						polyline.Clip = new RectangleGeometry() { Rect = clipBounds.Value };
					plotter.AddShape(polyline);
				}
			}

			plotter.AddMarkersAndLabels(this, xAxis, yAxis, this.PlottedMarkerVisibility, this.LabelPositioningMode);
		}

		/// <summary>
		/// Closes an area: back along the series below for a stacked series, else down to the baseline.
		/// </summary>
		private void CloseArea(XYChartPlotter plotter, PointCollection areaPoints, IList<XYDataPoint> dataPoints, IXYAxisPlotter xAxis, IXYAxisPlotter yAxis) {
			if (areaPoints.Count == 0)
				return;

			var stackedPoints = dataPoints.Where(dataPoint => dataPoint.StackedDataPoint != null)
				.Select(dataPoint => plotter.GetPoint(dataPoint.StackedDataPoint, xAxis, yAxis))
				.Where(point => !double.IsNaN(point.X) && !double.IsNaN(point.Y))
				.ToList();
			if (stackedPoints.Count > 0) {
				for (int index = stackedPoints.Count - 1; index >= 0; index--)
					areaPoints.Add(stackedPoints[index]);
				return;
			}

			var first = areaPoints[0];
			var last = areaPoints[areaPoints.Count - 1];
			if (this.LogicalOrientation == Orientation.Horizontal) {
				var baselineY = plotter.GetYPixel(yAxis.GetBaselinePosition());
				areaPoints.Add(new Point(last.X, baselineY));
				areaPoints.Add(new Point(first.X, baselineY));
			}
			else {
				var baselineX = plotter.GetXPixel(xAxis.GetBaselinePosition());
				areaPoints.Add(new Point(baselineX, last.Y));
				areaPoints.Add(new Point(baselineX, first.Y));
			}
		}

		/// <summary>
		/// Returns the bounds that keep only the visible side of a line, cut at the baseline pixel, or
		/// <c>null</c> when the whole line shows. Values grow upward in a horizontal series and
		/// rightward in a vertical one; the bounds reach a plot size past the plot's other edges, so
		/// only the baseline cuts the stroke.
		/// </summary>
		internal static Rect? GetLineClipBounds(LineSeriesVisibility visibility, Orientation orientation, double baselinePixel, Size plotSize) {
			bool isPositive = (visibility == LineSeriesVisibility.Positive);
			if (!isPositive && (visibility != LineSeriesVisibility.Negative))
				return null;

			double width = plotSize.Width;
			double height = plotSize.Height;
			if (orientation == Orientation.Horizontal)
				return isPositive ? new Rect(-width, -height, 3 * width, baselinePixel + height) : new Rect(-width, baselinePixel, 3 * width, 2 * height - baselinePixel);
			return isPositive ? new Rect(baselinePixel, -height, 2 * width - baselinePixel, 3 * height) : new Rect(-width, -height, baselinePixel + width, 3 * height);
		}

		/// <summary>
		/// Gets or sets how data point labels are placed around their points.
		/// </summary>
		public LabelPositioningMode LabelPositioningMode {
			get { return (LabelPositioningMode)this.GetValue(LabelPositioningModeProperty); }
			set { this.SetValue(LabelPositioningModeProperty, value); }
		}

		/// <summary>
		/// Gets or sets how the line runs between points: straight, as a spline or in steps.
		/// </summary>
		public XYSeriesLineKind LineKind {
			get { return (XYSeriesLineKind)this.GetValue(LineKindProperty); }
			set { this.SetValue(LineKindProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the line.
		/// </summary>
		public Style LineStyle {
			get { return (Style)this.GetValue(LineStyleProperty); }
			set { this.SetValue(LineStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets which data points show a marker.
		/// </summary>
		public ChartMarkerVisibility MarkerVisibility {
			get { return (ChartMarkerVisibility)this.GetValue(MarkerVisibilityProperty); }
			set { this.SetValue(MarkerVisibilityProperty, value); }
		}
	}
}
