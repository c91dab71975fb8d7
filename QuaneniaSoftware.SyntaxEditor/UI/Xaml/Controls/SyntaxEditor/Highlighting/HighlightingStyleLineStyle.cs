namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting {

	/// <summary>
	/// Specifies the line style of a highlighting style's border or underline.
	/// </summary>
	public enum HighlightingStyleLineStyle {

		/// <summary>
		/// The style is inherited from the base style.
		/// </summary>
		Default,

		/// <summary>
		/// No line.
		/// </summary>
		None,

		/// <summary>
		/// A solid line.
		/// </summary>
		Solid,

		/// <summary>
		/// A dotted line.
		/// </summary>
		Dot,

		/// <summary>
		/// A dashed line.
		/// </summary>
		Dash,

		/// <summary>
		/// A dash-dot line.
		/// </summary>
		DashDot,

		/// <summary>
		/// A long-dashed line.
		/// </summary>
		LongDash

	}

}
