namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Specifies how the text of a view wraps when it reaches the edge of the text area.
	/// </summary>
	public enum WordWrapMode {

		/// <summary>
		/// Lines never wrap.
		/// </summary>
		None,

		/// <summary>
		/// Lines wrap at word boundaries.
		/// </summary>
		Word

	}

}
