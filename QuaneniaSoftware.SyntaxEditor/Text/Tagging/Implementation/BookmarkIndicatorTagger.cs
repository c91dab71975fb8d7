namespace QuaneniaSoftware.Text.Tagging.Implementation {

	/// <summary>
	/// Represents the tagger that holds the bookmarks of a document.
	/// </summary>
	public class BookmarkIndicatorTagger : IndicatorTaggerBase<BookmarkIndicatorTag> {

		/// <summary>
		/// Initializes a new instance of the <see cref="BookmarkIndicatorTagger"/> class.
		/// </summary>
		/// <param name="document">The document whose text is tagged.</param>
		public BookmarkIndicatorTagger(ICodeDocument document) : base("Bookmark", document) {}
	}
}
