using QuaneniaSoftware.Compatibility;
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Represents a marker drawn at a data point of a chart and beside a legend label.
	/// </summary>
	/// <remarks>
	/// The marker takes its fill from <see cref="Control.Background"/>, its outline from <see cref="Control.BorderBrush"/>
	/// and the left of <see cref="Control.BorderThickness"/>; the shape fills the marker's size.
	/// </remarks>
	[TemplatePart(Name = PathPartName, Type = typeof(Path))]
	public class ChartMarker : Control {

		/// <summary>
		/// Identifies the <see cref="ShapeKind"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ShapeKindProperty = DependencyPropertyEx.Register("ShapeKind", typeof(ChartMarkerShapeKind), typeof(ChartMarker), new FrameworkPropertyMetadata(ChartMarkerShapeKind.Ellipse, OnShapeKindPropertyValueChanged));

		private const string PathPartName = "PART_Path";

		private Path path;

		/// <summary>
		/// Initializes a new instance of the <see cref="ChartMarker"/> class.
		/// </summary>
		public ChartMarker() {
			this.DefaultStyleKey = typeof(ChartMarker);
		}

		/// <summary>
		/// Returns the geometry of a shape kind within the unit square; the template's path stretches it to the marker's size.
		/// </summary>
		/// <param name="shapeKind">The shape kind.</param>
		/// <returns>The <see cref="Geometry"/> of the shape.</returns>
		private static Geometry CreateGeometry(ChartMarkerShapeKind shapeKind) {
			switch (shapeKind) {
				case ChartMarkerShapeKind.Ellipse:
					return new EllipseGeometry() { Center = new Point(0.5, 0.5), RadiusX = 0.5, RadiusY = 0.5 };
				case ChartMarkerShapeKind.Rectangle:
					return new RectangleGeometry() { Rect = new Rect(0, 0, 1, 1) };
				case ChartMarkerShapeKind.Diamond:
					return CreatePolygonGeometry(new Point(0.5, 0), new Point(1, 0.5), new Point(0.5, 1), new Point(0, 0.5));
				case ChartMarkerShapeKind.Triangle:
					return CreatePolygonGeometry(new Point(0.5, 0), new Point(1, 1), new Point(0, 1));
				case ChartMarkerShapeKind.Pentagon:
					return CreateStarGeometry(5, 1);
				case ChartMarkerShapeKind.Hexagon:
					return CreateStarGeometry(6, 1);
				case ChartMarkerShapeKind.Octagon:
					return CreateStarGeometry(8, 1);
				case ChartMarkerShapeKind.Star4Points:
					return CreateStarGeometry(4, 0.4);
				case ChartMarkerShapeKind.Star5Points:
					return CreateStarGeometry(5, 0.4);
				case ChartMarkerShapeKind.Star6Points:
					return CreateStarGeometry(6, 0.5);
				default:
					return CreateStarGeometry(8, 0.6);
			}
		}

		/// <summary>
		/// Returns a closed figure through the specified points.
		/// </summary>
		/// <param name="points">The corners.</param>
		/// <returns>The <see cref="Geometry"/>.</returns>
		private static Geometry CreatePolygonGeometry(params Point[] points) {
			var figure = new PathFigure() { StartPoint = points[0], IsClosed = true, IsFilled = true };
			for (int index = 1; index < points.Length; index++)
				figure.Segments.Add(new LineSegment() { Point = points[index] });

			var geometry = new PathGeometry();
			geometry.Figures.Add(figure);
			return geometry;
		}

		/// <summary>
		/// Returns a regular polygon, or a star when the inner radius is smaller than the outer one, with its first point at the top.
		/// </summary>
		/// <param name="pointCount">The number of outer points.</param>
		/// <param name="innerRadiusRatio">The ratio of the inner to the outer radius; 1 gives a regular polygon.</param>
		/// <returns>The <see cref="Geometry"/>.</returns>
		private static Geometry CreateStarGeometry(int pointCount, double innerRadiusRatio) {
			// A polygon has one corner per point; a star alternates outer and inner corners.
			bool isStar = (innerRadiusRatio < 1);
			int cornerCount = (isStar ? pointCount * 2 : pointCount);
			var points = new Point[cornerCount];
			for (int index = 0; index < cornerCount; index++) {
				double radius = ((isStar) && (index % 2 != 0) ? 0.5 * innerRadiusRatio : 0.5);
				double angle = (-90 + index * 360.0 / cornerCount) * Math.PI / 180;
				points[index] = new Point(0.5 + radius * Math.Cos(angle), 0.5 + radius * Math.Sin(angle));
			}
			return CreatePolygonGeometry(points);
		}

		/// <summary>
		/// Called when the <see cref="ShapeKind"/> property value is changed.
		/// </summary>
		/// <param name="d">The marker.</param>
		/// <param name="e">The event data.</param>
		private static void OnShapeKindPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var marker = d as ChartMarker;
			if (marker != null)
				marker.UpdatePath();
		}

		/// <summary>
		/// Gives the template's path the geometry of the current shape kind and the marker's outline thickness.
		/// </summary>
		private void UpdatePath() {
			if (this.path == null)
				return;

			this.path.Data = CreateGeometry(this.ShapeKind);
			this.path.StrokeThickness = this.BorderThickness.Left;
		}

		/// <summary>
		/// Invoked whenever the control template is applied.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			this.path = this.GetTemplateChild(PathPartName) as Path;
			this.UpdatePath();
		}

		/// <summary>
		/// Gets or sets the shape of the marker.
		/// </summary>
		/// <value>One of the <see cref="ChartMarkerShapeKind"/> values. The default is <see cref="ChartMarkerShapeKind.Ellipse"/>.</value>
		public ChartMarkerShapeKind ShapeKind {
			get { return (ChartMarkerShapeKind)this.GetValue(ChartMarker.ShapeKindProperty); }
			set { this.SetValue(ChartMarker.ShapeKindProperty, value); }
		}

	}

}
