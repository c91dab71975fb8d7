using QuaneniaSoftware.Compatibility;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

	/// <summary>
	/// Represents the base class for a series drawn as a line through its points, optionally over a filled area.
	/// </summary>
	public abstract class MicroLineSeriesBase : MicroXYSeriesBase {

		/// <summary>
		/// Identifies the <see cref="LineKind"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LineKindProperty = DependencyPropertyEx.Register("LineKind", typeof(MicroXYSeriesLineKind), typeof(MicroLineSeriesBase), new FrameworkPropertyMetadata(MicroXYSeriesLineKind.Normal, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="LineNegativeStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LineNegativeStyleProperty = DependencyPropertyEx.Register("LineNegativeStyle", typeof(Style), typeof(MicroLineSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="LineStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LineStyleProperty = DependencyPropertyEx.Register("LineStyle", typeof(Style), typeof(MicroLineSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="LineStyleKinds"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LineStyleKindsProperty = DependencyPropertyEx.Register("LineStyleKinds", typeof(MicroLineSeriesStyleKinds), typeof(MicroLineSeriesBase), new FrameworkPropertyMetadata(MicroLineSeriesStyleKinds.All, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="MarkerVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MarkerVisibilityProperty = DependencyPropertyEx.Register("MarkerVisibility", typeof(MicroChartMarkerVisibility), typeof(MicroLineSeriesBase), new FrameworkPropertyMetadata(MicroChartMarkerVisibility.None, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Returns a clip that keeps the part of a shape above or below the baseline.
		/// </summary>
		/// <param name="baselineY">The Y position of the baseline.</param>
		/// <param name="plotter">The plotter.</param>
		/// <param name="isAbove">Whether the part above the baseline is kept.</param>
		/// <returns>A <see cref="RectangleGeometry"/>.</returns>
		private static RectangleGeometry CreateClip(double baselineY, MicroXYChartPlotter plotter, bool isAbove) {
			double width = plotter.Width + plotter.Margin.Left + plotter.Margin.Right;
			double height = plotter.Height + plotter.Margin.Top + plotter.Margin.Bottom;
			return new RectangleGeometry() { Rect = (isAbove ? new Rect(0, 0, width, baselineY) : new Rect(0, baselineY, width, height - baselineY)) };
		}

		/// <summary>
		/// Adds a polygon or polyline through the specified points.
		/// </summary>
		/// <param name="plotter">The plotter.</param>
		/// <param name="points">The points, or <c>null</c> when the part is not drawn.</param>
		/// <param name="isArea">Whether the points outline a filled area.</param>
		/// <param name="style">The shape's style.</param>
		/// <param name="clip">The clip, or <c>null</c> to keep the whole shape.</param>
		private void AddShape(MicroXYChartPlotter plotter, PointCollection points, bool isArea, Style style, RectangleGeometry clip) {
			if (points == null)
				return;

			Shape shape;
			if (isArea) {
				shape = new Polygon() { Points = points };
				MicroChartCanvas.SetZIndex(shape, MicroXYChartPlotter.AreaZIndex - this.Index);
			}
			else {
				shape = new Polyline() { Points = points };
				MicroChartCanvas.SetZIndex(shape, MicroXYChartPlotter.LineZIndex + this.Index);
			}
			// The points are canvas coordinates, so the shape covers the canvas from its top left
			// corner.
			shape.HorizontalAlignment = HorizontalAlignment.Left;
			shape.VerticalAlignment = VerticalAlignment.Top;
			shape.Style = style;
			shape.Clip = clip;
			plotter.AddShape(shape);
		}

		/// <summary>
		/// Gets the style of the area, or <c>null</c> when the series has no area.
		/// </summary>
		internal virtual Style AreaStyleCore {
			get { return null; }
		}

		/// <summary>
		/// Gets the style of the area below the baseline.
		/// </summary>
		internal virtual Style AreaNegativeStyleCore {
			get { return null; }
		}

		/// <summary>
		/// Gets which parts of the area take their own style.
		/// </summary>
		internal virtual MicroAreaSeriesStyleKinds AreaStyleKindsCore {
			get { return MicroAreaSeriesStyleKinds.None; }
		}

		/// <summary>
		/// Gets whether the series fills the area between its line and the baseline.
		/// </summary>
		internal virtual bool HasArea {
			get { return false; }
		}

		/// <summary>
		/// Gets or sets how the points of the line are joined.
		/// </summary>
		/// <value>A <see cref="MicroXYSeriesLineKind"/> value. The default is <see cref="MicroXYSeriesLineKind.Normal"/>.</value>
		public MicroXYSeriesLineKind LineKind {
			get { return (MicroXYSeriesLineKind)this.GetValue(MicroLineSeriesBase.LineKindProperty); }
			set { this.SetValue(MicroLineSeriesBase.LineKindProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the line below the baseline.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="Shape"/>.</value>
		public Style LineNegativeStyle {
			get { return (Style)this.GetValue(MicroLineSeriesBase.LineNegativeStyleProperty); }
			set { this.SetValue(MicroLineSeriesBase.LineNegativeStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the line.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="Shape"/>.</value>
		public Style LineStyle {
			get { return (Style)this.GetValue(MicroLineSeriesBase.LineStyleProperty); }
			set { this.SetValue(MicroLineSeriesBase.LineStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets which parts of the line take their own style.
		/// </summary>
		/// <value>A <see cref="MicroLineSeriesStyleKinds"/> value. The default is <see cref="MicroLineSeriesStyleKinds.All"/>.</value>
		public MicroLineSeriesStyleKinds LineStyleKinds {
			get { return (MicroLineSeriesStyleKinds)this.GetValue(MicroLineSeriesBase.LineStyleKindsProperty); }
			set { this.SetValue(MicroLineSeriesBase.LineStyleKindsProperty, value); }
		}

		/// <summary>
		/// Gets which parts of the line are drawn.
		/// </summary>
		internal virtual MicroLineSeriesVisibility LineVisibilityCore {
			get { return MicroLineSeriesVisibility.All; }
		}

		/// <summary>
		/// Gets or sets which points show a marker.
		/// </summary>
		/// <value>A combination of <see cref="MicroChartMarkerVisibility"/> values. The default is <see cref="MicroChartMarkerVisibility.None"/>.</value>
		public MicroChartMarkerVisibility MarkerVisibility {
			get { return (MicroChartMarkerVisibility)this.GetValue(MicroLineSeriesBase.MarkerVisibilityProperty); }
			set { this.SetValue(MicroLineSeriesBase.MarkerVisibilityProperty, value); }
		}

		/// <summary>
		/// Plots the series' area, line and markers.
		/// </summary>
		/// <param name="plotter">The <see cref="MicroXYChartPlotter"/> whose axes place the points.</param>
		internal override void Plot(MicroXYChartPlotter plotter) {
			var selector = plotter.SeriesStyleSelector;
			double baselineY = plotter.GetBaselinePosition(plotter.YAxis);

			// Parts below the baseline get their own shapes, each clipped to its side of the
			// baseline, when their negative style is in use.
			bool hasArea = this.HasArea;
			bool hasAreaNegative = hasArea && ((this.AreaStyleKindsCore & MicroAreaSeriesStyleKinds.Negative) != 0);
			var lineVisibility = this.LineVisibilityCore;
			bool isPositiveLineVisible = ((lineVisibility & MicroLineSeriesVisibility.Positive) != 0);
			bool isNegativeLineVisible = ((lineVisibility & MicroLineSeriesVisibility.Negative) != 0);
			bool isNegativeLineStyled = ((this.LineStyleKinds & MicroLineSeriesStyleKinds.Negative) != 0);
			bool hasLine = isPositiveLineVisible || (isNegativeLineVisible && !isNegativeLineStyled);
			bool hasLineNegative = isNegativeLineVisible && isNegativeLineStyled;

			var pointManager = new MicroLineSeriesPointManager(hasArea, hasAreaNegative, hasLine, hasLineNegative, false);
			bool isStep = (this.LineKind == MicroXYSeriesLineKind.Step);
			Point? previousPoint = null;
			foreach (var dataPoint in this.DataPoints) {
				var point = plotter.GetDataPointPosition(this, dataPoint);
				// A step holds the previous value up to the next point's X.
				if ((isStep) && (previousPoint.HasValue))
					pointManager.AddPoint(new Point(point.X, previousPoint.Value.Y));
				pointManager.AddPoint(point);
				previousPoint = point;
			}
			if (this.LineKind == MicroXYSeriesLineKind.Spline)
				pointManager.ConvertToSplinePoints();
			pointManager.ClosePoints(baselineY);

			// Area
			if (hasArea) {
				var areaStyle = this.AreaStyleCore;
				if (selector != null) areaStyle = selector.SelectAreaStyle(this, areaStyle);
				this.AddShape(plotter, pointManager.AreaPoints, true, areaStyle, (hasAreaNegative ? CreateClip(baselineY, plotter, true) : null));
				if (hasAreaNegative) {
					var areaNegativeStyle = this.AreaNegativeStyleCore ?? this.AreaStyleCore;
					if (selector != null) areaNegativeStyle = selector.SelectAreaNegativeStyle(this, areaNegativeStyle);
					this.AddShape(plotter, pointManager.AreaNegativePoints, true, areaNegativeStyle, CreateClip(baselineY, plotter, false));
				}
			}

			// Line; a line that is not shown on one side of the baseline is clipped to the other.
			if (hasLine) {
				var lineStyle = this.LineStyle;
				if (selector != null) lineStyle = selector.SelectLineStyle(this, lineStyle);
				RectangleGeometry clip = null;
				if (!isPositiveLineVisible)
					clip = CreateClip(baselineY, plotter, false);
				else if ((!isNegativeLineVisible) || (hasLineNegative))
					clip = CreateClip(baselineY, plotter, true);
				this.AddShape(plotter, pointManager.LinePoints, false, lineStyle, clip);
			}
			if (hasLineNegative) {
				var lineNegativeStyle = this.LineNegativeStyle ?? this.LineStyle;
				if (selector != null) lineNegativeStyle = selector.SelectLineNegativeStyle(this, lineNegativeStyle);
				this.AddShape(plotter, pointManager.LineNegativePoints, false, lineNegativeStyle, CreateClip(baselineY, plotter, false));
			}

			// Markers
			if (this.MarkerVisibility != MicroChartMarkerVisibility.None) {
				var markerPlotter = new MicroXYSeriesMarkerPlotter(this, plotter, this.MarkerVisibility);
				var baselineValue = plotter.YAxis.Baseline;
				foreach (var dataPoint in this.DataPoints) {
					var point = plotter.GetDataPointPosition(this, dataPoint);
					markerPlotter.AddMarker(dataPoint, point.X, point.Y, baselineValue, false);
				}
			}
		}

		/// <summary>
		/// Gets which points of the series show a marker.
		/// </summary>
		internal override MicroChartMarkerVisibility PlottedMarkerVisibility {
			get { return this.MarkerVisibility; }
		}

	}

}
