namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides one operation of a text change: a deletion followed by an insertion at the same offset.
	/// Offsets are in the text as it is after the operations before this one.
	/// </summary>
	public interface ITextChangeOperation {

		/// <summary>
		/// Gets the offset at which the deleted text ended.
		/// </summary>
		/// <value>The deletion end offset.</value>
		int DeletionEndOffset { get; }

		/// <summary>
		/// Gets the offset at which the inserted text ends.
		/// </summary>
		/// <value>The insertion end offset.</value>
		int InsertionEndOffset { get; }

		/// <summary>
		/// Gets the change in text length caused by the operation.
		/// </summary>
		/// <value>The length delta.</value>
		int LengthDelta { get; }

		/// <summary>
		/// Gets the offset at which the operation starts.
		/// </summary>
		/// <value>The start offset.</value>
		int StartOffset { get; }

		/// <summary>
		/// Gets the line and character position of the start offset in the text before the operation.
		/// </summary>
		/// <value>The start position.</value>
		TextPosition StartPosition { get; }
	}
}
