namespace QuaneniaSoftware.Text.Tagging.Implementation {

	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
	using Windows.Foundation;
	using Windows.UI;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Media;
	using Windows.UI.Xaml.Shapes;

	/// <summary>
	/// Provides the base class of the indicator tags, whose glyph is a shape filled with the indicator's colour, or
	/// only outlined while the indicator is disabled.
	/// </summary>
	public abstract class IndicatorTagBase : IIndicatorTag {

		private Shape glyph;
		private bool isEnabled = true;

		/// <summary>
		/// Initializes a new instance of the <see cref="IndicatorTagBase"/> class.
		/// </summary>
		protected IndicatorTagBase() {}

		/// <summary>
		/// Gets or sets the provider of the quick info content shown for the glyph.
		/// </summary>
		/// <value>The <see cref="IContentProvider"/>, or <c>null</c>.</value>
		public IContentProvider ContentProvider { get; set; }

		/// <summary>
		/// Creates the glyph shown in the indicator margin.
		/// </summary>
		/// <param name="viewLine">The view line beside which the glyph is shown.</param>
		/// <param name="tagRange">The tag with its range.</param>
		/// <param name="bounds">The bounds of the glyph in the margin.</param>
		/// <returns>The glyph.</returns>
		public virtual FrameworkElement CreateGlyph(IEditorViewLine viewLine, TagSnapshotRange<IIndicatorTag> tagRange, Rect bounds) {
			Shape shape = this.CreateShape(bounds);
			shape.Stroke = new SolidColorBrush(this.GlyphColor);
			shape.StrokeThickness = 1;
			shape.HorizontalAlignment = HorizontalAlignment.Center;
			shape.VerticalAlignment = VerticalAlignment.Center;
			// The margin keeps the glyph while the tag lives, so the glyph is repainted when IsEnabled changes
			this.glyph = shape;
			this.UpdateGlyphFill();
			return shape;
		}

		/// <summary>
		/// Creates the unpainted shape of the glyph.
		/// </summary>
		/// <param name="bounds">The bounds of the glyph in the margin.</param>
		/// <returns>The shape.</returns>
		protected abstract Shape CreateShape(Rect bounds);

		/// <summary>
		/// Gets the colour of the glyph.
		/// </summary>
		/// <value>The colour.</value>
		protected abstract Color GlyphColor { get; }

		/// <summary>
		/// Gets or sets whether the indicator is enabled; a disabled indicator's glyph is only outlined.
		/// </summary>
		/// <value><c>true</c> if the indicator is enabled; otherwise, <c>false</c>. The default is <c>true</c>.</value>
		public bool IsEnabled {
			get { return this.isEnabled; }
			set {
				this.isEnabled = value;
				this.UpdateGlyphFill();
			}
		}

		/// <summary>
		/// Fills the last created glyph when the indicator is enabled, and leaves it outlined when it is disabled.
		/// </summary>
		private void UpdateGlyphFill() {
			if (this.glyph != null)
				this.glyph.Fill = (this.isEnabled ? this.glyph.Stroke : null);
		}

		/// <summary>
		/// Returns the size of a glyph that fits a line of the specified bounds.
		/// </summary>
		/// <param name="bounds">The bounds of the glyph in the margin.</param>
		/// <returns>The side length of the glyph.</returns>
		protected static double GetGlyphSize(Rect bounds) {
			double size = System.Math.Min(bounds.Width, bounds.Height) - 2;
			return System.Math.Max(4, System.Math.Min(size, 12));
		}
	}
}
