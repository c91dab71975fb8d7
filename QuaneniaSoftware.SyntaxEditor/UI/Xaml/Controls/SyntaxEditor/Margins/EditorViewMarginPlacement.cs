namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {

	/// <summary>
	/// Specifies where an editor view margin is to be positioned.
	/// </summary>
	public enum EditorViewMarginPlacement {

		/// <summary>
		/// Specifies that the margin is to be positioned in the scrollable left area.
		/// </summary>
		ScrollableLeft,

		/// <summary>
		/// Specifies that the margin is to be positioned in the scrollable top area.
		/// </summary>
		ScrollableTop,

		/// <summary>
		/// Specifies that the margin is to be positioned in the scrollable right area.
		/// </summary>
		ScrollableRight,

		/// <summary>
		/// Specifies that the margin is to be positioned in the scrollable bottom area.
		/// </summary>
		ScrollableBottom,

		/// <summary>
		/// Specifies that the margin is to be positioned in the fixed left area.
		/// </summary>
		FixedLeft,

		/// <summary>
		/// Specifies that the margin is to be positioned in the fixed top area.
		/// </summary>
		FixedTop,

		/// <summary>
		/// Specifies that the margin is to be positioned in the fixed right area.
		/// </summary>
		FixedRight,

		/// <summary>
		/// Specifies that the margin is to be positioned in the fixed bottom area.
		/// </summary>
		FixedBottom

	}

}
