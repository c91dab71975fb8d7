namespace QuaneniaSoftware.Text.Implementation {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Represents a character reader over a string.
	/// </summary>
	public class StringTextBufferReader : ITextBufferReader {

		private int offset;
		private Stack<int> savedOffsets;
		private string text;

		/// <summary>
		/// Initializes a new instance of the <see cref="StringTextBufferReader"/> class.
		/// </summary>
		/// <param name="text">The text to read.</param>
		public StringTextBufferReader(string text) {
			this.text = text ?? String.Empty;
		}

		/// <summary>
		/// Returns the text that starts at the specified offset and has the specified length; the
		/// range is clamped to the text.
		/// </summary>
		/// <param name="offset">The start offset.</param>
		/// <param name="length">The length.</param>
		/// <returns>The text.</returns>
		public string GetSubstring(int offset, int length) {
			int start = Math.Max(0, Math.Min(offset, this.text.Length));
			int end = Math.Max(start, Math.Min(offset + length, this.text.Length));
			return this.text.Substring(start, end - start);
		}

		/// <summary>
		/// Gets whether the reader is at the end of the text.
		/// </summary>
		public bool IsAtEnd {
			get { return this.offset >= this.text.Length; }
		}

		/// <summary>
		/// Gets whether the reader is at the start of the text.
		/// </summary>
		public bool IsAtStart {
			get { return this.offset <= 0; }
		}

		/// <summary>
		/// Gets the length of the text.
		/// </summary>
		public int Length {
			get { return this.text.Length; }
		}

		/// <summary>
		/// Gets or sets the offset of the next character to read; values are clamped to the text.
		/// </summary>
		public int Offset {
			get { return this.offset; }
			set { this.offset = Math.Max(0, Math.Min(value, this.text.Length)); }
		}

		/// <summary>
		/// Returns the character at the offset without moving, or <c>'\0'</c> at the end.
		/// </summary>
		public char Peek() {
			return (this.offset < this.text.Length) ? this.text[this.offset] : '\0';
		}

		/// <summary>
		/// Returns the character before the offset without moving, or <c>'\0'</c> at the start.
		/// </summary>
		public char PeekReverse() {
			return (this.offset > 0) ? this.text[this.offset - 1] : '\0';
		}

		/// <summary>
		/// Restores the offset saved by the last <see cref="Push"/> that has not been popped; does
		/// nothing when none is saved.
		/// </summary>
		public void Pop() {
			if ((this.savedOffsets != null) && (this.savedOffsets.Count > 0))
				this.offset = this.savedOffsets.Pop();
		}

		/// <summary>
		/// Gets the line and character position of the offset; lines end at newline characters.
		/// </summary>
		public virtual TextPosition Position {
			get {
				int line = 0;
				int lineStart = 0;
				for (int index = 0; index < this.offset; index++) {
					if (this.text[index] == '\n') {
						line++;
						lineStart = index + 1;
					}
				}
				return new TextPosition(line, this.offset - lineStart);
			}
		}

		/// <summary>
		/// Saves the offset, to be restored by <see cref="Pop"/>.
		/// </summary>
		public void Push() {
			if (this.savedOffsets == null)
				this.savedOffsets = new Stack<int>();
			this.savedOffsets.Push(this.offset);
		}

		/// <summary>
		/// Returns the character at the offset and moves past it, or returns <c>'\0'</c> at the end.
		/// </summary>
		public char Read() {
			return (this.offset < this.text.Length) ? this.text[this.offset++] : '\0';
		}

		/// <summary>
		/// Moves back one character and returns it, or returns <c>'\0'</c> at the start.
		/// </summary>
		public char ReadReverse() {
			return (this.offset > 0) ? this.text[--this.offset] : '\0';
		}

		/// <summary>
		/// Reads up to and including the next occurrence of the character, stopping at the maximum offset.
		/// </summary>
		/// <param name="character">The character to read through.</param>
		/// <param name="maxOffset">The offset at which reading stops if the character is not found.</param>
		/// <returns><c>true</c> if the character was read; otherwise, <c>false</c>.</returns>
		public bool ReadThrough(char character, int maxOffset) {
			int limit = Math.Min(maxOffset, this.text.Length);
			while (this.offset < limit) {
				if (this.text[this.offset++] == character)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Gets the text the reader reads.
		/// </summary>
		protected string Text {
			get { return this.text; }
		}
	}
}
