namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {

	/// <summary>
	/// Provides keys that represent commonly used built-in margins for printer views.  Only margins created by <see cref="PrinterViewMarginFactory"/> instances will have margins associated with these keys.
	/// </summary>
	public static class PrinterViewMarginKeys {

		/// <summary>
		/// Represents the document title margin.
		/// </summary>
		public const string DocumentTitle = "Document Title";

		/// <summary>
		/// Represents the line number margin.
		/// </summary>
		public const string LineNumber = "Line Number";

		/// <summary>
		/// Represents the page number margin.
		/// </summary>
		public const string PageNumber = "Page Number";

		/// <summary>
		/// Represents the word-wrap glyph margin.
		/// </summary>
		public const string WordWrapGlyph = "Word-Wrap Glyph";

	}

}
