namespace QuaneniaSoftware.Text.Implementation {

	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a line of a snapshot.
	/// </summary>
	internal class TextSnapshotLine : ITextSnapshotLine {

		private int index;
		private TextSnapshot snapshot;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextSnapshotLine"/> class.
		/// </summary>
		/// <param name="snapshot">The snapshot.</param>
		/// <param name="index">The line index.</param>
		public TextSnapshotLine(TextSnapshot snapshot, int index) {
			this.snapshot = snapshot;
			this.index = index;
		}

		/// <summary>
		/// Gets the offset at which the line's text ends, before its line terminator.
		/// </summary>
		public int EndOffset {
			get { return this.snapshot.GetLineEndOffset(this.index); }
		}

		/// <summary>
		/// Returns whether the specified object is the same line of the same snapshot.
		/// </summary>
		public override bool Equals(object obj) {
			TextSnapshotLine other = obj as TextSnapshotLine;
			return (other != null) && (other.snapshot == this.snapshot) && (other.index == this.index);
		}

		/// <summary>
		/// Gets the offset of the first character on the line that is not a space or tab, or the end offset when there is none.
		/// </summary>
		public int FirstNonWhitespaceCharacterOffset {
			get {
				int endOffset = this.EndOffset;
				int offset = this.StartOffset;
				while ((offset < endOffset) && ((this.snapshot[offset] == ' ') || (this.snapshot[offset] == '\t')))
					offset++;
				return offset;
			}
		}

		/// <summary>
		/// Returns the hash code.
		/// </summary>
		public override int GetHashCode() {
			return this.snapshot.GetHashCode() ^ this.index;
		}

		/// <summary>
		/// Gets the width of the line's leading whitespace, with tabs expanded to the document's tab size.
		/// </summary>
		public int IndentAmount {
			get {
				int tabSize = (this.snapshot.Document != null ? this.snapshot.Document.TabSize : 4);
				return StringHelper.GetIndentAmount(this.snapshot.GetSubstring(new TextRange(this.StartOffset, this.FirstNonWhitespaceCharacterOffset)), tabSize);
			}
		}

		/// <summary>
		/// Gets the zero-based index of the line.
		/// </summary>
		public int Index {
			get { return this.index; }
		}

		/// <summary>
		/// Gets the length of the line's text, without its line terminator.
		/// </summary>
		public int Length {
			get { return this.EndOffset - this.StartOffset; }
		}

		/// <summary>
		/// Gets the snapshot that owns the line.
		/// </summary>
		public ITextSnapshot Snapshot {
			get { return this.snapshot; }
		}

		/// <summary>
		/// Gets the snapshot range of the line's text, without its line terminator.
		/// </summary>
		public TextSnapshotRange SnapshotRange {
			get { return new TextSnapshotRange(this.snapshot, this.TextRange); }
		}

		/// <summary>
		/// Gets the offset at which the line starts.
		/// </summary>
		public int StartOffset {
			get { return this.snapshot.GetLineStartOffset(this.index); }
		}

		/// <summary>
		/// Gets the line's text, without its line terminator.
		/// </summary>
		public string Text {
			get { return this.snapshot.GetSubstring(this.TextRange); }
		}

		/// <summary>
		/// Gets the offset range of the line's text, without its line terminator.
		/// </summary>
		public TextRange TextRange {
			get { return new TextRange(this.StartOffset, this.EndOffset); }
		}

		/// <summary>
		/// Returns a string describing the line.
		/// </summary>
		public override string ToString() {
			return "TextSnapshotLine[Index=" + this.index + ", " + this.TextRange + "]";
		}
	}
}
