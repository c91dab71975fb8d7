namespace QuaneniaSoftware.Text.Tagging.Implementation {

	using Windows.Foundation;
	using Windows.UI;
	using Windows.UI.Xaml.Shapes;

	/// <summary>
	/// Represents the tag of a breakpoint, shown as a circle in the indicator margin.
	/// </summary>
	public class BreakpointIndicatorTag : IndicatorTagBase {

		/// <summary>
		/// Creates the shape of the glyph.
		/// </summary>
		/// <param name="bounds">The bounds of the glyph in the margin.</param>
		/// <returns>The shape.</returns>
		protected override Shape CreateShape(Rect bounds) {
			double size = GetGlyphSize(bounds);
			return new Ellipse() { Width = size, Height = size };
		}

		/// <summary>
		/// Gets the colour of the glyph.
		/// </summary>
		protected override Color GlyphColor {
			get { return Color.FromArgb(255, 150, 58, 70); }
		}
	}
}
