namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {

	/// <summary>
	/// Specifies how much of a view line is visible in the text area.
	/// </summary>
	public enum TextViewLineVisibility {

		/// <summary>
		/// The whole line is visible.
		/// </summary>
		FullyVisible,

		/// <summary>
		/// Part of the line is visible.
		/// </summary>
		PartiallyVisible,

		/// <summary>
		/// The line is not visible.
		/// </summary>
		Hidden

	}

}
