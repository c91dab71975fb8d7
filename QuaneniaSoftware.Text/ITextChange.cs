namespace QuaneniaSoftware.Text {

	using System.Collections.Generic;

	/// <summary>
	/// Provides a set of text operations that is applied to a document as one change.
	/// </summary>
	public interface ITextChange {

		/// <summary>
		/// Applies the change to the document.
		/// </summary>
		/// <returns><c>true</c> if the document's text changed; otherwise, <c>false</c>.</returns>
		bool Apply();

		/// <summary>
		/// Adds an operation that deletes the text in a range.
		/// </summary>
		/// <param name="textRange">The range to delete.</param>
		void DeleteText(TextRange textRange);

		/// <summary>
		/// Adds an operation that deletes text.
		/// </summary>
		/// <param name="offset">The offset at which to delete.</param>
		/// <param name="length">The number of characters to delete.</param>
		void DeleteText(int offset, int length);

		/// <summary>
		/// Adds an operation that inserts text.
		/// </summary>
		/// <param name="offset">The offset at which to insert.</param>
		/// <param name="text">The text to insert.</param>
		void InsertText(int offset, string text);

		/// <summary>
		/// Gets whether the change redoes an undone change.
		/// </summary>
		/// <value><c>true</c> if the change is a redo; otherwise, <c>false</c>.</value>
		bool IsRedo { get; }

		/// <summary>
		/// Gets whether the change undoes an earlier change.
		/// </summary>
		/// <value><c>true</c> if the change is an undo; otherwise, <c>false</c>.</value>
		bool IsUndo { get; }

		/// <summary>
		/// Gets the index of the last operation that replaced the document's whole text, or -1.
		/// </summary>
		/// <value>The index of the last whole-text replacement operation, or -1.</value>
		int LastTextReplacementOperationIndex { get; }

		/// <summary>
		/// Gets the operations of the change, in the order they apply.
		/// </summary>
		/// <value>The operations.</value>
		IList<ITextChangeOperation> Operations { get; }

		/// <summary>
		/// Adds an operation that replaces the text in a range.
		/// </summary>
		/// <param name="textRange">The range to replace.</param>
		/// <param name="text">The text to insert, or <c>null</c> to insert nothing.</param>
		void ReplaceText(TextRange textRange, string text);

		/// <summary>
		/// Adds an operation that replaces text.
		/// </summary>
		/// <param name="offset">The offset at which to replace.</param>
		/// <param name="length">The number of characters to replace.</param>
		/// <param name="text">The text to insert, or <c>null</c> to insert nothing.</param>
		void ReplaceText(int offset, int length, string text);

		/// <summary>
		/// Gets or sets the selection to restore when the change is undone.
		/// </summary>
		/// <value>The selection, or <c>null</c>.</value>
		TextPositionRange? SelectionPositionRange { get; set; }

		/// <summary>
		/// Gets the snapshot the change applies to.
		/// </summary>
		/// <value>The snapshot.</value>
		ITextSnapshot Snapshot { get; }

		/// <summary>
		/// Gets the object that made the change, as given by the change's options.
		/// </summary>
		/// <value>The source, or <c>null</c>.</value>
		object Source { get; }

		/// <summary>
		/// Gets the type of the change.
		/// </summary>
		/// <value>The type of the change.</value>
		ITextChangeType Type { get; }
	}
}
