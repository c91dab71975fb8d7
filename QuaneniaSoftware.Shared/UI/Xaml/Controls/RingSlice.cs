using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls {

	/// <summary>
	/// Draws a slice of a ring: the arc of a circle from <see cref="StartAngle"/> to <see cref="EndAngle"/>, as wide as the stroke.
	/// </summary>
	/// <remarks>
	/// Angles are in degrees, 0 at the top and growing clockwise. The circle of the given <see cref="Radius"/> runs along the middle of the
	/// stroke, and the figure is placed so that the whole ring fits the element's top-left square of side 2 × radius + stroke thickness.
	/// </remarks>
	public class RingSlice : Path {

		#region Dependency Property Definitions

		/// <summary>
		/// Identifies the <see cref="EndAngle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EndAngleProperty = DependencyProperty.Register(nameof(EndAngle), typeof(double), typeof(RingSlice), new PropertyMetadata(360.0, OnGeometryPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="IsRenderedWhenFullCircle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsRenderedWhenFullCircleProperty = DependencyProperty.Register(nameof(IsRenderedWhenFullCircle), typeof(bool), typeof(RingSlice), new PropertyMetadata(true, OnGeometryPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Radius"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty RadiusProperty = DependencyProperty.Register(nameof(Radius), typeof(double), typeof(RingSlice), new PropertyMetadata(50.0, OnGeometryPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="StartAngle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartAngleProperty = DependencyProperty.Register(nameof(StartAngle), typeof(double), typeof(RingSlice), new PropertyMetadata(0.0, OnGeometryPropertyValueChanged));

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="RingSlice"/> class.
		/// </summary>
		public RingSlice() {
			// The ring's width is the stroke's, so the figure moves when the stroke thickness changes
			this.RegisterPropertyChangedCallback(Shape.StrokeThicknessProperty, (obj, property) => this.UpdateData());
			this.UpdateData();
		}

		/// <summary>
		/// Gets or sets the angle, in degrees, at which the slice ends.
		/// </summary>
		public double EndAngle {
			get { return (double)this.GetValue(EndAngleProperty); }
			set { this.SetValue(EndAngleProperty, value); }
		}

		/// <summary>
		/// Returns the point of a circle at an angle.
		/// </summary>
		private static Point GetPoint(Point center, double radius, double angle) {
			double radians = angle * Math.PI / 180;
			return new Point(center.X + radius * Math.Sin(radians), center.Y - radius * Math.Cos(radians));
		}

		/// <summary>
		/// Gets or sets whether a slice that sweeps the full circle is drawn as a whole ring; otherwise it is not drawn.
		/// </summary>
		public bool IsRenderedWhenFullCircle {
			get { return (bool)this.GetValue(IsRenderedWhenFullCircleProperty); }
			set { this.SetValue(IsRenderedWhenFullCircleProperty, value); }
		}

		/// <summary>
		/// Occurs when a property that shapes the slice changes.
		/// </summary>
		private static void OnGeometryPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			((RingSlice)obj).UpdateData();
		}

		/// <summary>
		/// Gets or sets the radius of the circle along the middle of the ring.
		/// </summary>
		public double Radius {
			get { return (double)this.GetValue(RadiusProperty); }
			set { this.SetValue(RadiusProperty, value); }
		}

		/// <summary>
		/// Gets or sets the angle, in degrees, at which the slice starts.
		/// </summary>
		public double StartAngle {
			get { return (double)this.GetValue(StartAngleProperty); }
			set { this.SetValue(StartAngleProperty, value); }
		}

		/// <summary>
		/// Rebuilds the figure from the radius, the angles and the stroke thickness.
		/// </summary>
		private void UpdateData() {
			double radius = Math.Max(0, this.Radius);
			double sweep = this.EndAngle - this.StartAngle;
			if ((radius == 0) || (sweep <= 0) || ((sweep >= 360) && (!this.IsRenderedWhenFullCircle))) {
				this.Data = null;
				return;
			}

			double offset = radius + this.StrokeThickness / 2;
			var center = new Point(offset, offset);
			var figure = new PathFigure() { StartPoint = GetPoint(center, radius, this.StartAngle), IsClosed = false, IsFilled = false };
			if (sweep >= 360) {
				// A whole ring is two half circles, since one arc cannot end where it starts
				figure.Segments.Add(new ArcSegment() { Point = GetPoint(center, radius, this.StartAngle + 180), Size = new Size(radius, radius), SweepDirection = SweepDirection.Clockwise });
				figure.Segments.Add(new ArcSegment() { Point = figure.StartPoint, Size = new Size(radius, radius), SweepDirection = SweepDirection.Clockwise });
			}
			else {
				figure.Segments.Add(new ArcSegment() {
					Point = GetPoint(center, radius, this.EndAngle),
					Size = new Size(radius, radius),
					IsLargeArc = (sweep > 180),
					SweepDirection = SweepDirection.Clockwise
				});
			}

			var geometry = new PathGeometry();
			geometry.Figures.Add(figure);
			this.Data = geometry;
		}

	}

}
