namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides an immutable version of the text of a document.
	/// </summary>
	public interface ITextSnapshot {

		/// <summary>
		/// Creates a text change that applies to this snapshot.
		/// </summary>
		/// <param name="type">The type of the change.</param>
		/// <param name="options">The options for the change, or <c>null</c>.</param>
		/// <returns>The new text change.</returns>
		ITextChange CreateTextChange(ITextChangeType type, ITextChangeOptions options);

		/// <summary>
		/// Gets the document that owns the snapshot.
		/// </summary>
		/// <value>The document that owns the snapshot.</value>
		ITextDocument Document { get; }

		/// <summary>
		/// Returns a buffer reader over the whole text of the snapshot.
		/// </summary>
		/// <returns>A buffer reader over the whole text of the snapshot.</returns>
		ITextBufferReader GetMergedBufferReader();

		/// <summary>
		/// Returns a reader positioned at the start of the snapshot.
		/// </summary>
		/// <returns>A reader.</returns>
		ITextSnapshotReader GetReader();

		/// <summary>
		/// Returns a reader positioned at the specified offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>A reader.</returns>
		ITextSnapshotReader GetReader(int offset);

		/// <summary>
		/// Returns the text in the specified range, with newline line terminators.
		/// </summary>
		/// <param name="textRange">The range.</param>
		/// <returns>The text in the range.</returns>
		string GetSubstring(TextRange textRange);

		/// <summary>
		/// Returns the text in the specified range, with the specified line terminators.
		/// </summary>
		/// <param name="textRange">The range.</param>
		/// <param name="lineTerminator">The line terminator to write.</param>
		/// <returns>The text in the range.</returns>
		string GetSubstring(TextRange textRange, LineTerminator lineTerminator);

		/// <summary>
		/// Returns the text that starts at the specified offset and has the specified length.
		/// </summary>
		/// <param name="offset">The start offset.</param>
		/// <param name="length">The length.</param>
		/// <returns>The text.</returns>
		string GetSubstring(int offset, int length);

		/// <summary>
		/// Gets the length of the text.
		/// </summary>
		/// <value>The length of the text.</value>
		int Length { get; }

		/// <summary>
		/// Gets the lines of the snapshot.
		/// </summary>
		/// <value>The lines of the snapshot.</value>
		ITextSnapshotLineCollection Lines { get; }

		/// <summary>
		/// Converts an offset to a line and character position.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The position.</returns>
		TextPosition OffsetToPosition(int offset);

		/// <summary>
		/// Converts a position range to an offset range.
		/// </summary>
		/// <param name="positionRange">The position range.</param>
		/// <returns>The offset range.</returns>
		TextRange PositionRangeToTextRange(TextPositionRange positionRange);

		/// <summary>
		/// Converts a line and character position to an offset; positions past the end of a line give the line's end offset.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The offset.</returns>
		int PositionToOffset(TextPosition position);

		/// <summary>
		/// Gets the range of the whole snapshot.
		/// </summary>
		/// <value>The range of the whole snapshot.</value>
		TextSnapshotRange SnapshotRange { get; }

		/// <summary>
		/// Gets the text.
		/// </summary>
		/// <value>The text.</value>
		string Text { get; }

		/// <summary>
		/// Gets the offset range of the whole snapshot.
		/// </summary>
		/// <value>The offset range of the whole snapshot.</value>
		TextRange TextRange { get; }

		/// <summary>
		/// Gets the version of the snapshot.
		/// </summary>
		/// <value>The version of the snapshot.</value>
		ITextVersion Version { get; }

		/// <summary>
		/// Gets the character at the specified offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <value>The character.</value>
		char this[int offset] { get; }
	}
}
