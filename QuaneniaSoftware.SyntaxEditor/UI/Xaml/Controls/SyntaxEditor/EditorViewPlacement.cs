namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Specifies where a view is placed within the host when the editor is split.
	/// </summary>
	public enum EditorViewPlacement {

		/// <summary>
		/// The lower right view, which always exists (also known as Lower, Right and LowerRight).
		/// </summary>
		Default,

		/// <summary>
		/// The upper right view (also known as UpperRight).
		/// </summary>
		Upper,

		/// <summary>
		/// The lower left view (also known as LowerLeft).
		/// </summary>
		Left,

		/// <summary>
		/// The upper left view.
		/// </summary>
		UpperLeft

	}

}
