namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Specifies the characters written for each line terminator when text is taken from a snapshot.
	/// Snapshots store every line terminator as a single newline character.
	/// </summary>
	public enum LineTerminator {

		/// <summary>
		/// Line terminators are left out.
		/// </summary>
		None,

		/// <summary>
		/// A newline character (<c>\n</c>).
		/// </summary>
		Newline,

		/// <summary>
		/// A carriage return character (<c>\r</c>).
		/// </summary>
		CarriageReturn,

		/// <summary>
		/// A carriage return followed by a newline (<c>\r\n</c>).
		/// </summary>
		CarriageReturnNewline,
	}
}
