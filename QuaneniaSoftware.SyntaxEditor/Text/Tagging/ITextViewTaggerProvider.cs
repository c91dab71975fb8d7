namespace QuaneniaSoftware.Text.Tagging {

	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;

	/// <summary>
	/// Provides a service that gives a text view its tagger, for tags that depend on the view (its caret, selection or
	/// searches) rather than on the document alone.
	/// </summary>
	public interface ITextViewTaggerProvider {

		/// <summary>
		/// Returns the tagger of a view for tags of the specified type.
		/// </summary>
		/// <typeparam name="T">The type of the tags.</typeparam>
		/// <param name="view">The view.</param>
		/// <returns>The tagger, or <c>null</c> if the provider's tagger does not supply tags of type <typeparamref name="T"/>.</returns>
		ITagger<T> GetTagger<T>(ITextView view) where T : ITag;
	}
}
