namespace QuaneniaSoftware.Text.Exporters {

	using System.Collections.Generic;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;

	/// <summary>
	/// Provides the base class of the text exporters.
	/// </summary>
	public abstract class TextExporterBase : ITextExporter {

		/// <summary>
		/// Initializes a new instance of the <see cref="TextExporterBase"/> class.
		/// </summary>
		protected TextExporterBase() {
			this.LineTerminator = LineTerminator.CarriageReturnNewline;
		}

		/// <summary>
		/// Gets the data format of the exported text.
		/// </summary>
		/// <value>The data format.</value>
		public abstract string DataFormat { get; }

		/// <summary>
		/// Exports ranges of a snapshot as formatted text.
		/// </summary>
		/// <param name="snapshot">The snapshot.</param>
		/// <param name="textRanges">The ranges to export.</param>
		/// <returns>The exported text, or <c>null</c> if <paramref name="textRanges"/> is empty.</returns>
		public abstract string Export(ITextSnapshot snapshot, ICollection<TextRange> textRanges);

		/// <summary>
		/// Gets or sets the registry of the highlighting styles.
		/// </summary>
		/// <value>The <see cref="IHighlightingStyleRegistry"/>, or <c>null</c> for the ambient registry.</value>
		public IHighlightingStyleRegistry HighlightingStyleRegistry { get; set; }

		/// <summary>
		/// Gets or sets the line terminator of the exported text.
		/// </summary>
		/// <value>The <see cref="Text.LineTerminator"/>; <see cref="LineTerminator.CarriageReturnNewline"/> by default.</value>
		public LineTerminator LineTerminator { get; set; }
	}
}
