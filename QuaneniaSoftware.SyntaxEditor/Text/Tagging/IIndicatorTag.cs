namespace QuaneniaSoftware.Text.Tagging {

	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
	using Windows.Foundation;
	using Windows.UI.Xaml;

	/// <summary>
	/// Provides a tag that shows a glyph in the indicator margin beside the line where its range starts, such as a
	/// bookmark or a breakpoint.
	/// </summary>
	public interface IIndicatorTag : ITag {

		/// <summary>
		/// Gets the provider of the quick info content shown for the glyph.
		/// </summary>
		/// <value>The <see cref="IContentProvider"/>, or <c>null</c>.</value>
		IContentProvider ContentProvider { get; }

		/// <summary>
		/// Creates the glyph shown in the indicator margin.
		/// </summary>
		/// <param name="viewLine">The view line beside which the glyph is shown.</param>
		/// <param name="tagRange">The tag with its range.</param>
		/// <param name="bounds">The bounds of the glyph in the margin.</param>
		/// <returns>The glyph, or <c>null</c> for none.</returns>
		FrameworkElement CreateGlyph(IEditorViewLine viewLine, TagSnapshotRange<IIndicatorTag> tagRange, Rect bounds);
	}
}
