namespace QuaneniaSoftware.Text.Tagging.Implementation {

	using Windows.Foundation;
	using Windows.UI;
	using Windows.UI.Xaml.Shapes;

	/// <summary>
	/// Represents the tag of a bookmark, shown as a rounded rectangle in the indicator margin.
	/// </summary>
	public class BookmarkIndicatorTag : IndicatorTagBase {

		/// <summary>
		/// Creates the shape of the glyph.
		/// </summary>
		/// <param name="bounds">The bounds of the glyph in the margin.</param>
		/// <returns>The shape.</returns>
		protected override Shape CreateShape(Rect bounds) {
			double size = GetGlyphSize(bounds);
			return new Rectangle() { Width = size, Height = size * 0.75, RadiusX = 2, RadiusY = 2 };
		}

		/// <summary>
		/// Gets the colour of the glyph.
		/// </summary>
		protected override Color GlyphColor {
			get { return Color.FromArgb(255, 48, 96, 160); }
		}
	}
}
