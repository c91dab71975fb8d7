namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Specifies how the edges of a range move when the range is translated to a newer or older snapshot.
	/// </summary>
	public enum TextRangeTrackingModes {

		/// <summary>
		/// Text inserted exactly at either edge stays outside the range; text inserted inside grows it.
		/// </summary>
		Default,

		/// <summary>
		/// Neither edge excludes inserted text: text inserted exactly at either edge becomes part of the range.
		/// </summary>
		None,

		/// <summary>
		/// The range keeps its length: only its start offset is tracked, and text inserted at the start stays outside.
		/// </summary>
		DoNotGrowOrShrink,

		/// <summary>
		/// Whitespace inserted exactly at either edge becomes part of the range; other text inserted
		/// there stays outside.
		/// </summary>
		ConsumeWhitespaceBeforeAndAfter,
	}
}
