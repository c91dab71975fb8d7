namespace QuaneniaSoftware.Text.Implementation {

	/// <summary>
	/// Provides a language service that a code document tells when it takes or drops the language.
	/// </summary>
	public interface ICodeDocumentLifecycleEventSink {

		/// <summary>
		/// Called after a document has taken the language.
		/// </summary>
		/// <param name="document">The document.</param>
		void NotifyDocumentAttached(ICodeDocument document);

		/// <summary>
		/// Called after a document has dropped the language.
		/// </summary>
		/// <param name="document">The document.</param>
		void NotifyDocumentDetached(ICodeDocument document);
	}
}
