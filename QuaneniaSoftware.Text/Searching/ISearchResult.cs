namespace QuaneniaSoftware.Text.Searching {

	/// <summary>
	/// Provides one match of a search.
	/// </summary>
	public interface ISearchResult {

		/// <summary>
		/// Gets the range of the match.
		/// </summary>
		/// <value>The <see cref="TextSnapshotRange"/> of the match.</value>
		TextSnapshotRange FindSnapshotRange { get; }

		/// <summary>
		/// Gets the text that replaces the match, with any substitutions of the pattern made.
		/// </summary>
		/// <value>The replacement text, or <c>null</c> when the options have no replace text.</value>
		string ReplaceText { get; }
	}
}
