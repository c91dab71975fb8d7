namespace QuaneniaSoftware.Text {

	using System;

	/// <summary>
	/// Provides a code document that is edited in an editor and tracks whether it has unsaved changes.
	/// </summary>
	public interface IEditorDocument : ICodeDocument {

		/// <summary>
		/// Gets or sets whether the document has changed since it was last saved.
		/// </summary>
		/// <value><c>true</c> if the document is modified; otherwise, <c>false</c>.</value>
		bool IsModified { get; set; }

		/// <summary>
		/// Occurs after the <see cref="IsModified"/> property has changed.
		/// </summary>
		event EventHandler IsModifiedChanged;

		/// <summary>
		/// Occurs after the <see cref="ITextDocument.IsReadOnly"/> property has changed.
		/// </summary>
		event EventHandler IsReadOnlyChanged;

		/// <summary>
		/// Occurs after the <see cref="ITextDocument.TabSize"/> property has changed.
		/// </summary>
		event EventHandler TabSizeChanged;
	}
}
