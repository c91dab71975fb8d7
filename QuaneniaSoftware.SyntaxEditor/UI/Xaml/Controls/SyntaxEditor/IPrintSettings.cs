using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;
using Windows.UI.Xaml.Printing;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the settings an editor prints its document with.
	/// </summary>
	public interface IPrintSettings {

		/// <summary>
		/// Creates the print document that prints an editor's document with these settings.
		/// </summary>
		/// <param name="syntaxEditor">The editor.</param>
		/// <returns>The <see cref="PrintDocument"/> that was created.</returns>
		PrintDocument CreatePrintDocument(SyntaxEditor syntaxEditor);

		/// <summary>
		/// Gets or sets the title printed in the document title margin.
		/// </summary>
		string DocumentTitle { get; set; }

		/// <summary>
		/// Gets or sets the highlighting style registry to print with, or <c>null</c> for the default.
		/// </summary>
		IHighlightingStyleRegistry HighlightingStyleRegistry { get; set; }

		/// <summary>
		/// Gets or sets whether the document title margin is printed.
		/// </summary>
		bool IsDocumentTitleMarginVisible { get; set; }

		/// <summary>
		/// Gets or sets whether the line number margin is printed.
		/// </summary>
		bool IsLineNumberMarginVisible { get; set; }

		/// <summary>
		/// Gets or sets whether the page number margin is printed.
		/// </summary>
		bool IsPageNumberMarginVisible { get; set; }

		/// <summary>
		/// Gets or sets whether the text is printed with syntax highlighting.
		/// </summary>
		bool IsSyntaxHighlightingEnabled { get; set; }

		/// <summary>
		/// Gets or sets whether whitespace is printed visibly.
		/// </summary>
		bool IsWhitespaceVisible { get; set; }

		/// <summary>
		/// Gets or sets whether the word wrap glyph margin is printed.
		/// </summary>
		bool IsWordWrapGlyphMarginVisible { get; set; }

		/// <summary>
		/// Gets the factories that create the margins of printed pages.
		/// </summary>
		IPrinterViewMarginFactoryCollection ViewMarginFactories { get; }

	}

}
