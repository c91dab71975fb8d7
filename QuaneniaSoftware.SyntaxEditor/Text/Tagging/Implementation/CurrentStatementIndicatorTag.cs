namespace QuaneniaSoftware.Text.Tagging.Implementation {

	using Windows.Foundation;
	using Windows.UI;
	using Windows.UI.Xaml.Media;
	using Windows.UI.Xaml.Shapes;

	/// <summary>
	/// Represents the tag of the statement where execution is stopped, shown as an arrow in the indicator margin.
	/// </summary>
	public class CurrentStatementIndicatorTag : IndicatorTagBase {

		/// <summary>
		/// Creates the shape of the glyph.
		/// </summary>
		/// <param name="bounds">The bounds of the glyph in the margin.</param>
		/// <returns>The shape.</returns>
		protected override Shape CreateShape(Rect bounds) {
			double size = GetGlyphSize(bounds);
			PointCollection points = new PointCollection();
			points.Add(new Point(0, size * 0.3));
			points.Add(new Point(size * 0.5, size * 0.3));
			points.Add(new Point(size * 0.5, 0));
			points.Add(new Point(size, size * 0.5));
			points.Add(new Point(size * 0.5, size));
			points.Add(new Point(size * 0.5, size * 0.7));
			points.Add(new Point(0, size * 0.7));
			return new Polygon() { Points = points, Width = size, Height = size };
		}

		/// <summary>
		/// Gets the colour of the glyph.
		/// </summary>
		protected override Color GlyphColor {
			get { return Color.FromArgb(255, 255, 238, 98); }
		}
	}
}
