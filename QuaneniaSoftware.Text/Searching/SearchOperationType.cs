namespace QuaneniaSoftware.Text.Searching {

	/// <summary>
	/// Specifies the kind of search operation that produced a result set.
	/// </summary>
	public enum SearchOperationType {

		/// <summary>
		/// The next match was found.
		/// </summary>
		FindNext,

		/// <summary>
		/// All matches were found.
		/// </summary>
		FindAll,

		/// <summary>
		/// The next match was replaced.
		/// </summary>
		ReplaceNext,

		/// <summary>
		/// All matches were replaced.
		/// </summary>
		ReplaceAll,

		/// <summary>
		/// A match was found while the find text is still being typed (incremental search).
		/// </summary>
		Preview,
	}
}
