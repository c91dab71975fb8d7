namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Specifies the operation that placed text in an <see cref="IDataStore"/>.
	/// </summary>
	public enum CutCopyDragAction {

		/// <summary>
		/// The text is cut to the clipboard.
		/// </summary>
		Cut,

		/// <summary>
		/// The text is copied to the clipboard.
		/// </summary>
		Copy,

		/// <summary>
		/// The text is dragged.
		/// </summary>
		Drag

	}

}
