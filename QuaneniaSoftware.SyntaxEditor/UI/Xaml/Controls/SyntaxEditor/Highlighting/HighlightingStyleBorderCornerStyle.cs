namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting {

	/// <summary>
	/// Specifies the corner style of a highlighting style's border.
	/// </summary>
	public enum HighlightingStyleBorderCornerStyle {

		/// <summary>
		/// Square corners.
		/// </summary>
		Rectangle,

		/// <summary>
		/// Corners rounded by a single pixel.
		/// </summary>
		SinglePixelRounded

	}

}
