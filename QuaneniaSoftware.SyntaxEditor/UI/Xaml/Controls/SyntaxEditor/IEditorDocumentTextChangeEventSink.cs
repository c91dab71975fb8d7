namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides a language service that is told of text changes an editor makes to its document.
	/// </summary>
	public interface IEditorDocumentTextChangeEventSink {

		/// <summary>
		/// Notifies the service after a text change was applied to an editor's document.
		/// </summary>
		/// <param name="editor">The editor.</param>
		/// <param name="e">The event data.</param>
		void NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e);

		/// <summary>
		/// Notifies the service before a text change is applied to an editor's document; the service may cancel it.
		/// </summary>
		/// <param name="editor">The editor.</param>
		/// <param name="e">The event data.</param>
		void NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e);

	}

}
