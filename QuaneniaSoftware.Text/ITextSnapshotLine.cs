namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides a line of a snapshot.
	/// </summary>
	public interface ITextSnapshotLine {

		/// <summary>
		/// Gets the offset at which the line's text ends, before its line terminator.
		/// </summary>
		/// <value>The end offset.</value>
		int EndOffset { get; }

		/// <summary>
		/// Gets the offset of the first character on the line that is not a space or tab, or the end offset when there is none.
		/// </summary>
		/// <value>The offset of the first non-whitespace character.</value>
		int FirstNonWhitespaceCharacterOffset { get; }

		/// <summary>
		/// Gets the width of the line's leading whitespace, with tabs expanded to the document's tab size.
		/// </summary>
		/// <value>The indent amount.</value>
		int IndentAmount { get; }

		/// <summary>
		/// Gets the zero-based index of the line.
		/// </summary>
		/// <value>The index of the line.</value>
		int Index { get; }

		/// <summary>
		/// Gets the length of the line's text, without its line terminator.
		/// </summary>
		/// <value>The length.</value>
		int Length { get; }

		/// <summary>
		/// Gets the snapshot that owns the line.
		/// </summary>
		/// <value>The snapshot.</value>
		ITextSnapshot Snapshot { get; }

		/// <summary>
		/// Gets the snapshot range of the line's text, without its line terminator.
		/// </summary>
		/// <value>The snapshot range.</value>
		TextSnapshotRange SnapshotRange { get; }

		/// <summary>
		/// Gets the offset at which the line starts.
		/// </summary>
		/// <value>The start offset.</value>
		int StartOffset { get; }

		/// <summary>
		/// Gets the line's text, without its line terminator.
		/// </summary>
		/// <value>The text.</value>
		string Text { get; }

		/// <summary>
		/// Gets the offset range of the line's text, without its line terminator.
		/// </summary>
		/// <value>The offset range.</value>
		TextRange TextRange { get; }
	}
}
