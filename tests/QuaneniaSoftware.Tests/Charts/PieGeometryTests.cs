using System;
using System.Collections.Generic;
using System.Reflection;
using QuaneniaSoftware.UI.Xaml.Controls.Charts;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using QuaneniaSoftware.UI.Xaml.Extensions;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Xunit;

namespace QuaneniaSoftware.Tests.Charts {

	/// <summary>
	/// The angle and polygon maths a pie slice, its labels and its tether rest on.
	/// </summary>
	public class PieGeometryTests {

		/// <summary>
		/// A slice edge is the point (0, r) turned by the slice's angle: clockwise on screen, where Y grows downward.
		/// </summary>
		[Theory]
		[InlineData(0, 0, 100)]
		[InlineData(90, -100, 0)]
		[InlineData(180, 0, -100)]
		[InlineData(270, 100, 0)]
		public void RotateTurnsSliceEdgeClockwise(double angle, double x, double y) {
			var point = new Point(0, 100).Rotate(angle);

			Assert.Equal(x, point.X, 9);
			Assert.Equal(y, point.Y, 9);
		}

		/// <summary>
		/// An inside label is hidden unless its corners lie within the slice's collision polygon.
		/// </summary>
		[Fact]
		public void PointInsideSlicePolygon() {
			// A quarter slice from the centre (100, 100) with radius 100, drawn as its corners and arc.
			var polygon = new List<Point>() { new Point(100, 100), new Point(100, 200) };
			for (int step = 1; step <= 8; step++)
				polygon.Add(new Point(100, 100).Add(new Point(0, 100).Rotate(step * 90.0 / 8)));

			Assert.True(new Point(70, 150).IsInsidePolygon(polygon));
			Assert.False(new Point(150, 150).IsInsidePolygon(polygon));
			Assert.False(new Point(70, 150).IsInsidePolygon(new List<Point>() { new Point(0, 0), new Point(10, 10) }));
		}

		/// <summary>
		/// Flat angles lay text along an axis; any other angle turns the label about an edge.
		/// </summary>
		[Theory]
		[InlineData(180, true, false)]
		[InlineData(-90, false, true)]
		[InlineData(45, false, false)]
		public void FlatAngles(double angle, bool horizontallyFlat, bool verticallyFlat) {
			Assert.Equal(horizontallyFlat, angle.IsAngleInDegreesHorizontallyFlat());
			Assert.Equal(verticallyFlat, angle.IsAngleInDegreesVerticallyFlat());
		}

		/// <summary>
		/// A tether ends at the label's edge nearest the pie, at the label's middle.
		/// </summary>
		[Theory]
		[InlineData(PieSliceLabelSideValue.Left, 60, 25)]
		[InlineData(PieSliceLabelSideValue.Right, 10, 25)]
		public void TetherEndsAtNearEdgeOfLabel(PieSliceLabelSideValue side, double x, double y) {
			var label = new FakeLabel() { Left = 10, Top = 20, Width = 50, Height = 10, Side = (PieSliceLabelSide)side };

			var anchor = PieTetherPlotter.GetLabelAnchorPoint(label);

			Assert.Equal(new Point(x, y), anchor);
		}

		/// <summary>
		/// A LeftOutside legend moves the drawing area right; an inside label still lands in its slice, which is centred in
		/// that area.
		/// </summary>
		[Fact]
		public void InsideLabelBesideLeftOutsideLegendLandsInItsSlice() {
			var getDrawingBounds = (Func<Size, Thickness, Rect>)typeof(PieChartPlotter).GetMethod("GetDrawingBounds", BindingFlags.NonPublic | BindingFlags.Static).CreateDelegate(typeof(Func<Size, Thickness, Rect>));
			var getInsideLabelPosition = (Func<IPieSlice, Size, Rect, Point>)typeof(PieLabelPlotter).GetMethod("GetInsideLabelPosition", BindingFlags.NonPublic | BindingFlags.Static).CreateDelegate(typeof(Func<IPieSlice, Size, Rect, Point>));
			var drawingBounds = getDrawingBounds(new Size(400, 300), new Thickness(100, 0, 0, 0));
			// A quarter slice from the centre (250, 150) with radius 150, drawn as its corners and arc.
			var polygon = new List<Point>() { new Point(250, 150), new Point(250, 300) };
			for (int step = 1; step <= 8; step++)
				polygon.Add(new Point(250, 150).Add(new Point(0, 150).Rotate(step * 90.0 / 8)));
			var slice = new FakeSlice() { EndAngle = 90, Radius = 150, CollisionPolygon = polygon };

			var position = getInsideLabelPosition(slice, new Size(40, 20), drawingBounds);
			var label = new FakeLabel() { Left = position.X, Top = position.Y, Width = 40, Height = 20 };

			Assert.False(new PieLabelOutOfBoundsDetector().IsLabelOutOfSliceBounds(label, slice, drawingBounds));
		}

		/// <summary>
		/// The sides a label can take, public for the test rows.
		/// </summary>
		public enum PieSliceLabelSideValue {
			Inside,
			Left,
			Right,
		}

		private class FakeLabel : IPieSliceLabel {
			public double Height;
			public double Width;
			public double Left { get; set; }
			public double MeasuredHeight { get { return this.Height; } }
			public double MeasuredWidth { get { return this.Width; } }
			public IPieSlice PieSlice { get { return null; } }
			public PieSliceLabelSide Side { get; set; }
			public string Text { get; set; }
			public double Top { get; set; }
		}

		private class FakeSlice : IPieSlice {
			public Brush Background { get; set; }
			public Brush BorderBrush { get; set; }
			public Thickness BorderThickness { get; set; }
			public IEnumerable<Point> CollisionPolygon { get; set; }
			public Rect DrawingBounds { get; set; }
			public double EndAngle { get; set; }
			public Point GetTetherEndPoint(Rect drawingBounds) { return new Point(); }
			public Point GetTetherStartPoint(Rect drawingBounds) { return new Point(); }
			public double HoleRadius { get; set; }
			public PieSliceLabelPosition LabelPosition { get; set; }
			public IList<object> OriginalItems { get; set; }
			public Geometry PathData { get; set; }
			public double Percentage { get; set; }
			public double Radius { get; set; }
			public double StartAngle { get; set; }
			public Style Style { get; set; }
			public string Title { get; set; }
			public IList<object> Values { get; set; }
		}
	}

	internal static class PointTestExtensions {
		public static Point Add(this Point point, Point other) {
			return new Point(point.X + other.X, point.Y + other.Y);
		}
	}
}
