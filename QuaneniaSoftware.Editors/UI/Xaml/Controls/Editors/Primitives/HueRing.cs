using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using QuaneniaSoftware.UI.Xaml.Extensions;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Represents a ring that shows every hue, red at the right and the hues running clockwise, <see cref="Length"/> wide.
	/// </summary>
	/// <remarks>
	/// The ring is drawn into the template's canvas (<c>PART_Canvas</c>) as narrow slices, each filled with the hue at its middle.
	/// </remarks>
	[TemplatePart(Name = HueRing.CanvasPartName, Type = typeof(Canvas))]
	public class HueRing : Control {

		/// <summary>
		/// Identifies the <see cref="Length"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LengthProperty = DependencyProperty.Register("Length", typeof(double), typeof(HueRing), new PropertyMetadata(20.0, OnLengthPropertyValueChanged));

		private const string CanvasPartName = "PART_Canvas";
		private const int SliceCount = 90;

		private Canvas canvas;

		/// <summary>
		/// Initializes a new instance of the <c>HueRing</c> class.
		/// </summary>
		public HueRing() {
			this.DefaultStyleKey = typeof(HueRing);
			this.SizeChanged += (sender, e) => this.UpdateRing();
		}

		private static void OnLengthPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			((HueRing)sender).UpdateRing();
		}

		/// <summary>
		/// Returns the point at an angle (degrees clockwise from the right) and a radius around a center.
		/// </summary>
		internal static Point GetPointOnCircle(Point center, double radius, double angle) {
			double radians = angle * Math.PI / 180;
			return new Point(center.X + radius * Math.Cos(radians), center.Y + radius * Math.Sin(radians));
		}

		/// <summary>
		/// Applies the template and draws the ring.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.canvas = this.GetTemplateChild(CanvasPartName) as Canvas;
			this.UpdateRing();
		}

		/// <summary>
		/// Draws the ring's slices for the current size and length.
		/// </summary>
		private void UpdateRing() {
			if (this.canvas == null)
				return;
			this.canvas.Children.Clear();

			var size = this.GetCurrentSize();
			double outerRadius = Math.Min(size.Width, size.Height) / 2;
			double innerRadius = Math.Max(0, outerRadius - Math.Max(0, this.Length));
			if (outerRadius <= innerRadius)
				return;

			var center = new Point(size.Width / 2, size.Height / 2);
			double sweep = 360.0 / SliceCount;
			for (int index = 0; index < SliceCount; index++) {
				// Slices overlap by a fraction of a degree so no seam shows between them.
				double startAngle = index * sweep;
				double endAngle = Math.Min(360, startAngle + sweep + 0.5);
				var figure = new PathFigure() { StartPoint = GetPointOnCircle(center, outerRadius, startAngle), IsClosed = true };
				figure.Segments.Add(new ArcSegment() { Point = GetPointOnCircle(center, outerRadius, endAngle), Size = new Size(outerRadius, outerRadius), SweepDirection = SweepDirection.Clockwise });
				figure.Segments.Add(new LineSegment() { Point = GetPointOnCircle(center, innerRadius, endAngle) });
				figure.Segments.Add(new ArcSegment() { Point = GetPointOnCircle(center, innerRadius, startAngle), Size = new Size(innerRadius, innerRadius), SweepDirection = SweepDirection.Counterclockwise });
				var geometry = new PathGeometry();
				geometry.Figures.Add(figure);
				this.canvas.Children.Add(new Path() { Data = geometry, Fill = new SolidColorBrush(HsbHelper.FromHsb(255, startAngle + sweep / 2, 1, 1)) });
			}
		}

		/// <summary>
		/// Gets or sets the width of the ring, from its outer edge inward.
		/// </summary>
		/// <value>The width of the ring. The default is 20.</value>
		public double Length {
			get { return (double)this.GetValue(HueRing.LengthProperty); }
			set { this.SetValue(HueRing.LengthProperty, value); }
		}
	}
}
