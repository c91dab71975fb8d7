namespace QuaneniaSoftware.Text.Exporters {

	using System.Collections.Generic;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;

	/// <summary>
	/// Provides an object that exports ranges of a snapshot as formatted text, coloured with the highlighting styles
	/// of their classification types.
	/// </summary>
	public interface ITextExporter {

		/// <summary>
		/// Gets the data format of the exported text.
		/// </summary>
		/// <value>The data format.</value>
		string DataFormat { get; }

		/// <summary>
		/// Exports ranges of a snapshot as formatted text.
		/// </summary>
		/// <param name="snapshot">The snapshot.</param>
		/// <param name="textRanges">The ranges to export.</param>
		/// <returns>The exported text, or <c>null</c> if <paramref name="textRanges"/> is empty.</returns>
		string Export(ITextSnapshot snapshot, ICollection<TextRange> textRanges);

		/// <summary>
		/// Gets or sets the registry of the highlighting styles.
		/// </summary>
		/// <value>The <see cref="IHighlightingStyleRegistry"/>, or <c>null</c> for the ambient registry.</value>
		IHighlightingStyleRegistry HighlightingStyleRegistry { get; set; }

		/// <summary>
		/// Gets or sets the line terminator of the exported text.
		/// </summary>
		/// <value>The <see cref="Text.LineTerminator"/>.</value>
		LineTerminator LineTerminator { get; set; }
	}
}
