namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {

	/// <summary>
	/// Specifies the searching and replacing mode.
	/// </summary>
	public enum EditorSearchMode {

		/// <summary>
		/// Specifies that searching should be performed.
		/// </summary>
		Find,

		/// <summary>
		/// Specifies that replacing should be performed.
		/// </summary>
		Replace

	}

}
