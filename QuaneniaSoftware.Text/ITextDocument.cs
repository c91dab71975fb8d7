namespace QuaneniaSoftware.Text {

	using System;
	using QuaneniaSoftware.Text.Undo;

	/// <summary>
	/// Provides a document whose text is held in immutable snapshots and changed through text changes.
	/// </summary>
	public interface ITextDocument {

		/// <summary>
		/// Adds a handler that is called after the text has changed.
		/// </summary>
		/// <param name="handler">The handler.</param>
		void AddTextChangedEventHandler(EventHandler<TextSnapshotChangedEventArgs> handler);

		/// <summary>
		/// Adds a handler that is called before the text changes, and can cancel the change.
		/// </summary>
		/// <param name="handler">The handler.</param>
		void AddTextChangingEventHandler(EventHandler<TextSnapshotChangingEventArgs> handler);

		/// <summary>
		/// Gets or sets whether tabs typed or inserted as indentation are converted to spaces.
		/// </summary>
		/// <value><c>true</c> if tabs are converted to spaces; otherwise, <c>false</c>.</value>
		bool AutoConvertTabsToSpaces { get; set; }

		/// <summary>
		/// Creates a text change that applies to the current snapshot.
		/// </summary>
		/// <param name="type">The type of the change.</param>
		/// <param name="options">The options for the change, or <c>null</c>.</param>
		/// <returns>The new text change.</returns>
		ITextChange CreateTextChange(ITextChangeType type, ITextChangeOptions options);

		/// <summary>
		/// Gets the current snapshot.
		/// </summary>
		/// <value>The current snapshot.</value>
		ITextSnapshot CurrentSnapshot { get; }

		/// <summary>
		/// Deletes text.
		/// </summary>
		/// <param name="type">The type of the change.</param>
		/// <param name="offset">The offset at which to delete.</param>
		/// <param name="length">The number of characters to delete.</param>
		/// <param name="options">The options for the change, or <c>null</c>.</param>
		/// <returns><c>true</c> if the text changed; otherwise, <c>false</c>.</returns>
		bool DeleteText(ITextChangeType type, int offset, int length, ITextChangeOptions options);

		/// <summary>
		/// Gets or sets the name of the file the document was loaded from or saved to.
		/// </summary>
		/// <value>The file name, or <c>null</c>.</value>
		string FileName { get; set; }

		/// <summary>
		/// Inserts text.
		/// </summary>
		/// <param name="type">The type of the change.</param>
		/// <param name="offset">The offset at which to insert.</param>
		/// <param name="text">The text to insert.</param>
		/// <param name="options">The options for the change, or <c>null</c>.</param>
		/// <returns><c>true</c> if the text changed; otherwise, <c>false</c>.</returns>
		bool InsertText(ITextChangeType type, int offset, string text, ITextChangeOptions options);

		/// <summary>
		/// Gets or sets whether the document is read-only.
		/// </summary>
		/// <value><c>true</c> if the document is read-only; otherwise, <c>false</c>.</value>
		bool IsReadOnly { get; set; }

		/// <summary>
		/// Removes a handler added with <see cref="AddTextChangedEventHandler"/>.
		/// </summary>
		/// <param name="handler">The handler.</param>
		void RemoveTextChangedEventHandler(EventHandler<TextSnapshotChangedEventArgs> handler);

		/// <summary>
		/// Removes a handler added with <see cref="AddTextChangingEventHandler"/>.
		/// </summary>
		/// <param name="handler">The handler.</param>
		void RemoveTextChangingEventHandler(EventHandler<TextSnapshotChangingEventArgs> handler);

		/// <summary>
		/// Replaces the text in a range.
		/// </summary>
		/// <param name="type">The type of the change.</param>
		/// <param name="textRange">The range to replace.</param>
		/// <param name="text">The text to insert.</param>
		/// <returns><c>true</c> if the text changed; otherwise, <c>false</c>.</returns>
		bool ReplaceText(ITextChangeType type, TextRange textRange, string text);

		/// <summary>
		/// Replaces text.
		/// </summary>
		/// <param name="type">The type of the change.</param>
		/// <param name="offset">The offset at which to replace.</param>
		/// <param name="length">The number of characters to replace.</param>
		/// <param name="text">The text to insert.</param>
		/// <param name="options">The options for the change, or <c>null</c>.</param>
		/// <returns><c>true</c> if the text changed; otherwise, <c>false</c>.</returns>
		bool ReplaceText(ITextChangeType type, int offset, int length, string text, ITextChangeOptions options);

		/// <summary>
		/// Replaces the whole text.
		/// </summary>
		/// <param name="text">The new text.</param>
		/// <returns><c>true</c> if the text changed; otherwise, <c>false</c>.</returns>
		bool SetText(string text);

		/// <summary>
		/// Replaces the whole text with a change of the specified type.
		/// </summary>
		/// <param name="type">The type of the change.</param>
		/// <param name="text">The new text.</param>
		/// <returns><c>true</c> if the text changed; otherwise, <c>false</c>.</returns>
		bool SetText(ITextChangeType type, string text);

		/// <summary>
		/// Gets or sets the number of columns between tab stops.
		/// </summary>
		/// <value>The tab size.</value>
		int TabSize { get; set; }

		/// <summary>
		/// Gets the undo history of the document.
		/// </summary>
		/// <value>The undo history.</value>
		IUndoHistory UndoHistory { get; }
	}
}
