namespace QuaneniaSoftware.Text.Tagging {

	/// <summary>
	/// Provides a language service that gives a code document its tagger.
	/// </summary>
	public interface ICodeDocumentTaggerProvider {

		/// <summary>
		/// Returns the tagger of a document for tags of the specified type.
		/// </summary>
		/// <typeparam name="T">The type of the tags.</typeparam>
		/// <param name="document">The document.</param>
		/// <returns>The tagger, or <c>null</c> if the provider's tagger does not supply tags of type <typeparamref name="T"/>.</returns>
		ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag;
	}
}
