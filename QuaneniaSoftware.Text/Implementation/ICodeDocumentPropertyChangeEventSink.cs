namespace QuaneniaSoftware.Text.Implementation {

	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Provides a language service that a code document of the language tells about changes to its properties.
	/// </summary>
	public interface ICodeDocumentPropertyChangeEventSink {

		/// <summary>
		/// Called after the document's file name has changed.
		/// </summary>
		/// <param name="document">The document.</param>
		/// <param name="e">The old and new file names.</param>
		void NotifyFileNameChanged(ICodeDocument document, StringPropertyChangedEventArgs e);

		/// <summary>
		/// Called after the document's parse data has changed.
		/// </summary>
		/// <param name="document">The document.</param>
		/// <param name="e">The old and new parse data.</param>
		void NotifyParseDataChanged(ICodeDocument document, ParseDataPropertyChangedEventArgs e);
	}
}
