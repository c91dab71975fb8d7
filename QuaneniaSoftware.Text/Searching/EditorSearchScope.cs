namespace QuaneniaSoftware.Text.Searching {

	/// <summary>
	/// Specifies the part of an editor's document that a search covers.
	/// </summary>
	public enum EditorSearchScope {

		/// <summary>
		/// The whole document.
		/// </summary>
		Document,

		/// <summary>
		/// The selected text.
		/// </summary>
		Selection,
	}
}
