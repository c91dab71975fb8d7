namespace QuaneniaSoftware.Text.Undo {

	/// <summary>
	/// Specifies whether text was changed before or after the last save.
	/// </summary>
	public enum SavePointChangeType {

		/// <summary>
		/// The text has not changed.
		/// </summary>
		None,

		/// <summary>
		/// The text changed before the last save.
		/// </summary>
		Saved,

		/// <summary>
		/// The text changed after the last save.
		/// </summary>
		Unsaved,
	}
}
