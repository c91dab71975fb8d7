namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {

	/// <summary>
	/// Provides keys that represent commonly used built-in margins for editor views.  Only margins created by <see cref="EditorViewMarginFactory"/> instances will have margins associated with these keys.
	/// </summary>
	public static class EditorViewMarginKeys {

		/// <summary>
		/// Represents the indicator margin.
		/// </summary>
		public const string Indicator = "Indicator";

		/// <summary>
		/// Represents the line number margin.
		/// </summary>
		public const string LineNumber = "Line Number";

		/// <summary>
		/// Represents the outlining margin.
		/// </summary>
		public const string Outlining = "Outlining";

		/// <summary>
		/// Represents the ruler margin.
		/// </summary>
		public const string Ruler = "Ruler";

		/// <summary>
		/// Represents the selection margin.
		/// </summary>
		public const string Selection = "Selection";

		/// <summary>
		/// Represents the word-wrap glyph margin.
		/// </summary>
		public const string WordWrapGlyph = "Word-Wrap Glyph";

	}

}
