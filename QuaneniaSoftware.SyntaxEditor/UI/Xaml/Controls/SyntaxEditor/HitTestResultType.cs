namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Specifies the part of a <see cref="SyntaxEditor"/> that a hit test found under a point.
	/// </summary>
	public enum HitTestResultType {

		/// <summary>
		/// The point is outside of every view.
		/// </summary>
		None,

		/// <summary>
		/// The point is over a margin of a view.
		/// </summary>
		ViewMargin,

		/// <summary>
		/// The point is over the text area of a view, below the last view line.
		/// </summary>
		ViewTextArea,

		/// <summary>
		/// The point is over a view line in the text area, but past its last character.
		/// </summary>
		ViewTextAreaOverLine,

		/// <summary>
		/// The point is over a character of a view line.
		/// </summary>
		ViewTextAreaOverCharacter,

		/// <summary>
		/// The point is over an intra-text spacer, such as a collapsed region, of a view line.
		/// </summary>
		ViewTextAreaOverIntraTextSpacer,
	}
}
