namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Specifies how an offset moves when text is inserted exactly at it.
	/// </summary>
	public enum TextOffsetTrackingMode {

		/// <summary>
		/// The offset moves to the end of text inserted at it.
		/// </summary>
		Positive,

		/// <summary>
		/// The offset stays before text inserted at it.
		/// </summary>
		Negative,
	}
}
