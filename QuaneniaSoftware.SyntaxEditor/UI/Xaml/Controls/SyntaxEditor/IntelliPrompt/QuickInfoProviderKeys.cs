namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides keys that represent built-in quick info providers.
	/// </summary>
	public static class QuickInfoProviderKeys {

		/// <summary>
		/// Represents the code snippet field provider.
		/// </summary>
		public const string CodeSnippetField = "CodeSnippetField";

		/// <summary>
		/// Represents the collapsed region provider.
		/// </summary>
		public const string CollapsedRegion = "CollapsedRegion";

		/// <summary>
		/// Represents the indicator provider.
		/// </summary>
		public const string Indicator = "Indicator";

		/// <summary>
		/// Represents the squiggle tag provider.
		/// </summary>
		public const string SquiggleTag = "SquiggleTag";

	}

}
