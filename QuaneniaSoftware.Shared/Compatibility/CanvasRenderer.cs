using System;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.Compatibility {

	/// <summary>
	/// Draws onto a <see cref="Canvas"/> in the manner of a desktop XAML drawing context, by adding shapes to it.
	/// </summary>
	public static class CanvasRenderer {

		/// <summary>
		/// Applies a fill and a pen to a shape.
		/// </summary>
		private static void ApplyBrushes(Shape shape, Brush fill, Pen pen) {
			shape.Fill = fill;
			if (pen != null) {
				shape.Stroke = pen.Brush;
				shape.StrokeThickness = pen.Thickness;
			}
		}

		/// <summary>
		/// Draws a geometry.
		/// </summary>
		/// <param name="canvas">The canvas to draw onto.</param>
		/// <param name="fill">The brush that fills the geometry; or <see langword="null"/> for no fill.</param>
		/// <param name="pen">The pen that strokes the geometry's outline; or <see langword="null"/> for no outline.</param>
		/// <param name="geometry">The geometry, in canvas coordinates.</param>
		public static void DrawGeometry(this Canvas canvas, Brush fill, Pen pen, Geometry geometry) {
			if (canvas == null)
				throw new ArgumentNullException("canvas");

			var path = new Path() { Data = geometry };
			ApplyBrushes(path, fill, pen);
			canvas.Children.Add(path);
		}

		/// <summary>
		/// Draws a geometry given in path markup, such as <c>M 0,0 L 4,4 Z</c>.
		/// </summary>
		/// <param name="canvas">The canvas to draw onto.</param>
		/// <param name="fill">The brush that fills the geometry; or <see langword="null"/> for no fill.</param>
		/// <param name="pen">The pen that strokes the geometry's outline; or <see langword="null"/> for no outline.</param>
		/// <param name="geometryData">The path markup of the geometry.</param>
		/// <param name="offset">The canvas position of the geometry's origin.</param>
		public static void DrawGeometry(Canvas canvas, Brush fill, Pen pen, string geometryData, Point offset) {
			if (canvas == null)
				throw new ArgumentNullException("canvas");

			var path = new Path() { Data = (Geometry)XamlBindingHelper.ConvertValue(typeof(Geometry), geometryData) };
			ApplyBrushes(path, fill, pen);
			Canvas.SetLeft(path, offset.X);
			Canvas.SetTop(path, offset.Y);
			canvas.Children.Add(path);
		}

		/// <summary>
		/// Draws a line.
		/// </summary>
		/// <param name="canvas">The canvas to draw onto.</param>
		/// <param name="pen">The pen that strokes the line.</param>
		/// <param name="point1">The start point, in canvas coordinates.</param>
		/// <param name="point2">The end point, in canvas coordinates.</param>
		public static void DrawLine(Canvas canvas, Pen pen, Point point1, Point point2) {
			if (canvas == null)
				throw new ArgumentNullException("canvas");

			var line = new Line() { X1 = point1.X, Y1 = point1.Y, X2 = point2.X, Y2 = point2.Y };
			ApplyBrushes(line, null, pen);
			canvas.Children.Add(line);
		}

		/// <summary>
		/// Erases everything drawn onto the canvas.
		/// </summary>
		/// <param name="canvas">The canvas.</param>
		public static void Erase(Canvas canvas) {
			if (canvas == null)
				throw new ArgumentNullException("canvas");
			canvas.Children.Clear();
		}

	}

}
