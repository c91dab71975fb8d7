using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.UI.Xaml.Controls;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Shapes {

	/// <summary>
	/// Draws a triangle that fills the element, with its apex in the middle of one side.
	/// </summary>
	public class Triangle : Path {

		/// <summary>
		/// Identifies the <see cref="ApexSide"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ApexSideProperty = DependencyPropertyEx.Register("ApexSide", typeof(Side), typeof(Triangle), new FrameworkPropertyMetadata(Side.Top, OnGeometryPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="IsClosed"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsClosedProperty = DependencyPropertyEx.Register("IsClosed", typeof(bool), typeof(Triangle), new FrameworkPropertyMetadata(true, OnGeometryPropertyValueChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="Triangle"/> class.
		/// </summary>
		public Triangle() {
			// The figure is built in the unit square and stretched to the element's size.
			this.Stretch = Stretch.Fill;
			this.UpdateData();
		}

		/// <summary>
		/// Called when a property that shapes the triangle changes.
		/// </summary>
		/// <param name="d">The triangle.</param>
		/// <param name="e">The event data.</param>
		private static void OnGeometryPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var triangle = d as Triangle;
			if (triangle != null)
				triangle.UpdateData();
		}

		/// <summary>
		/// Rebuilds the figure from the apex side and the closed state.
		/// </summary>
		private void UpdateData() {
			// The base runs along the side opposite the apex; the apex sits in the middle of its
			// own side.
			Point apex, baseStart, baseEnd;
			switch (this.ApexSide) {
				case Side.Left:
					apex = new Point(0, 0.5); baseStart = new Point(1, 0); baseEnd = new Point(1, 1);
					break;
				case Side.Right:
					apex = new Point(1, 0.5); baseStart = new Point(0, 1); baseEnd = new Point(0, 0);
					break;
				case Side.Bottom:
					apex = new Point(0.5, 1); baseStart = new Point(0, 0); baseEnd = new Point(1, 0);
					break;
				default:
					apex = new Point(0.5, 0); baseStart = new Point(1, 1); baseEnd = new Point(0, 1);
					break;
			}

			// An open triangle leaves out the base, which gives a chevron pointing to the apex side.
			var figure = new PathFigure() { StartPoint = baseEnd, IsClosed = this.IsClosed, IsFilled = this.IsClosed };
			figure.Segments.Add(new LineSegment() { Point = apex });
			figure.Segments.Add(new LineSegment() { Point = baseStart });

			var geometry = new PathGeometry();
			geometry.Figures.Add(figure);
			this.Data = geometry;
		}

		/// <summary>
		/// Gets or sets the side on which the apex lies.
		/// </summary>
		/// <value>One of the <see cref="Side"/> values. The default is <see cref="Side.Top"/>.</value>
		public Side ApexSide {
			get { return (Side)this.GetValue(Triangle.ApexSideProperty); }
			set { this.SetValue(Triangle.ApexSideProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the base of the triangle is drawn and the triangle filled.
		/// </summary>
		/// <value><c>true</c> if the triangle is closed; otherwise, <c>false</c>. The default is <c>true</c>.</value>
		public bool IsClosed {
			get { return (bool)this.GetValue(Triangle.IsClosedProperty); }
			set { this.SetValue(Triangle.IsClosedProperty, value); }
		}

	}

}
