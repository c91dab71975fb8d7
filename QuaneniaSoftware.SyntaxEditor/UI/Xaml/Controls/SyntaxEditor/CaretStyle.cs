namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Specifies how the caret is drawn.
	/// </summary>
	public enum CaretStyle {

		/// <summary>
		/// A vertical line before the character.
		/// </summary>
		Line,

		/// <summary>
		/// A block covering the character.
		/// </summary>
		Block,

		/// <summary>
		/// A horizontal line under the character.
		/// </summary>
		HorizontalUnderline

	}

}
