namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Specifies how the offsets given to the operations of one <see cref="ITextChange"/> are
	/// adjusted for the operations added before them.
	/// </summary>
	public enum TextChangeOffsetDelta {

		/// <summary>
		/// Offsets are not adjusted: each operation is given in the text as it is after the operations before it.
		/// </summary>
		None,

		/// <summary>
		/// Offsets are given in the change's snapshot and operations are added in ascending offset order;
		/// each one is moved by the length changes of all operations added before it.
		/// </summary>
		SequentialOnly,

		/// <summary>
		/// Offsets are given in the change's snapshot; each operation is moved by the length changes of
		/// the earlier operations that start before it.
		/// </summary>
		Forward,

		/// <summary>
		/// Offsets are given in the change's snapshot; each operation is moved by the length changes of
		/// the earlier operations that start at or before it, so an insertion after a deletion lands
		/// where the same text was before the deletion.
		/// </summary>
		Positive,
	}
}
