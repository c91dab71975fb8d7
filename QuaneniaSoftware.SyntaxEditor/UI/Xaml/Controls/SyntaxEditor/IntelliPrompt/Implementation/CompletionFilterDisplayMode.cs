namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Specifies how a list of filters should be displayed.
	/// </summary>
	public enum CompletionFilterDisplayMode {

		/// <summary>
		/// Specifies that the filters should not be displayed.
		/// </summary>
		None,

		/// <summary>
		/// Specifies that the filters should be displayed in a toggle button.
		/// </summary>
		ToggleButton,

		/// <summary>
		/// Specifies that the filters should be represented by a series of tabs.
		/// </summary>
		Tab,

		/// <summary>
		/// Specifies that the filters should be represented by a series of tabs and a tab labeled "All".
		/// </summary>
		AllTab

	}

}
