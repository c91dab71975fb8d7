namespace QuaneniaSoftware.Text.Searching.Implementation {

	/// <summary>
	/// Represents one match of a search.
	/// </summary>
	public class SearchResult : ISearchResult {

		/// <summary>
		/// Initializes a new instance of the <see cref="SearchResult"/> class.
		/// </summary>
		/// <param name="findSnapshotRange">The range of the match.</param>
		/// <param name="replaceText">The text that replaces the match, or <c>null</c>.</param>
		public SearchResult(TextSnapshotRange findSnapshotRange, string replaceText) {
			this.FindSnapshotRange = findSnapshotRange;
			this.ReplaceText = replaceText;
		}

		/// <summary>
		/// Gets the range of the match.
		/// </summary>
		/// <value>The <see cref="TextSnapshotRange"/> of the match.</value>
		public TextSnapshotRange FindSnapshotRange { get; private set; }

		/// <summary>
		/// Gets the text that replaces the match, with any substitutions of the pattern made.
		/// </summary>
		/// <value>The replacement text, or <c>null</c>.</value>
		public string ReplaceText { get; private set; }
	}
}
