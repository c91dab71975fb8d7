namespace QuaneniaSoftware.Text.Tagging {

	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;

	/// <summary>
	/// Provides a tag that underlines a range of text with a squiggle, such as a parse error.
	/// </summary>
	public interface ISquiggleTag : IClassificationTag {

		/// <summary>
		/// Gets the provider of the quick info content shown for the range.
		/// </summary>
		/// <value>The <see cref="IContentProvider"/>, or <c>null</c>.</value>
		IContentProvider ContentProvider { get; }
	}
}
