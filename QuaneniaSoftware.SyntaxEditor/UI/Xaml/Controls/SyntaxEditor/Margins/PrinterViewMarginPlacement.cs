namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {

	/// <summary>
	/// Specifies where a printer view margin is to be positioned.
	/// </summary>
	public enum PrinterViewMarginPlacement {

		/// <summary>
		/// Specifies the left side of the printer view.
		/// </summary>
		Left,

		/// <summary>
		/// Specifies the top side of the printer view.
		/// </summary>
		Top,

		/// <summary>
		/// Specifies the right side of the printer view.
		/// </summary>
		Right,

		/// <summary>
		/// Specifies the bottom side of the printer view.
		/// </summary>
		Bottom

	}

}
