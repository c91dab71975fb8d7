namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides a character reader over a text buffer that can move forwards and backwards.
	/// </summary>
	public interface ITextBufferReader {

		/// <summary>
		/// Returns the text that starts at the specified offset and has the specified length.
		/// </summary>
		/// <param name="offset">The start offset.</param>
		/// <param name="length">The length.</param>
		/// <returns>The text.</returns>
		string GetSubstring(int offset, int length);

		/// <summary>
		/// Gets whether the reader is at the end of the buffer.
		/// </summary>
		/// <value><c>true</c> if the reader is at the end; otherwise, <c>false</c>.</value>
		bool IsAtEnd { get; }

		/// <summary>
		/// Gets whether the reader is at the start of the buffer.
		/// </summary>
		/// <value><c>true</c> if the reader is at the start; otherwise, <c>false</c>.</value>
		bool IsAtStart { get; }

		/// <summary>
		/// Gets the length of the buffer.
		/// </summary>
		/// <value>The length of the buffer.</value>
		int Length { get; }

		/// <summary>
		/// Gets or sets the offset of the next character to read.
		/// </summary>
		/// <value>The offset.</value>
		int Offset { get; set; }

		/// <summary>
		/// Returns the character at the offset without moving, or <c>'\0'</c> at the end.
		/// </summary>
		/// <returns>The character.</returns>
		char Peek();

		/// <summary>
		/// Returns the character before the offset without moving, or <c>'\0'</c> at the start.
		/// </summary>
		/// <returns>The character.</returns>
		char PeekReverse();

		/// <summary>
		/// Restores the offset saved by the last <see cref="Push"/> that has not been popped.
		/// </summary>
		void Pop();

		/// <summary>
		/// Gets the line and character position of the offset.
		/// </summary>
		/// <value>The position.</value>
		TextPosition Position { get; }

		/// <summary>
		/// Saves the offset, to be restored by <see cref="Pop"/>.
		/// </summary>
		void Push();

		/// <summary>
		/// Returns the character at the offset and moves past it, or returns <c>'\0'</c> at the end.
		/// </summary>
		/// <returns>The character.</returns>
		char Read();

		/// <summary>
		/// Moves back one character and returns it, or returns <c>'\0'</c> at the start.
		/// </summary>
		/// <returns>The character.</returns>
		char ReadReverse();

		/// <summary>
		/// Reads up to and including the next occurrence of the character, stopping at the maximum offset.
		/// </summary>
		/// <param name="character">The character to read through.</param>
		/// <param name="maxOffset">The offset at which reading stops if the character is not found.</param>
		/// <returns><c>true</c> if the character was read; otherwise, <c>false</c>.</returns>
		bool ReadThrough(char character, int maxOffset);
	}
}
