namespace QuaneniaSoftware.Text.Implementation {

	using System;
	using System.Collections.Generic;
	using System.Text;

	/// <summary>
	/// Represents an immutable version of the text of a document. Line terminators are stored as
	/// single newline characters.
	/// </summary>
	internal class TextSnapshot : ITextSnapshot {

		private ITextDocument document;
		private TextSnapshotLineCollection lines;
		private int[] lineStartOffsets;
		private string text;
		private TextVersion version;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextSnapshot"/> class.
		/// </summary>
		/// <param name="document">The document that owns the snapshot.</param>
		/// <param name="versionNumber">The version number.</param>
		/// <param name="text">The text, with newline line terminators only.</param>
		public TextSnapshot(ITextDocument document, int versionNumber, string text) {
			this.document = document;
			this.version = new TextVersion(versionNumber);
			this.text = text ?? String.Empty;

			List<int> starts = new List<int>();
			starts.Add(0);
			for (int index = 0; index < this.text.Length; index++) {
				if (this.text[index] == '\n')
					starts.Add(index + 1);
			}
			this.lineStartOffsets = starts.ToArray();
			this.lines = new TextSnapshotLineCollection(this);
		}

		/// <summary>
		/// Creates a text change that applies to this snapshot.
		/// </summary>
		public ITextChange CreateTextChange(ITextChangeType type, ITextChangeOptions options) {
			return new TextChange(this, type, options);
		}

		/// <summary>
		/// Gets the document that owns the snapshot.
		/// </summary>
		public ITextDocument Document {
			get { return this.document; }
		}

		/// <summary>
		/// Returns the index of the line that contains the offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The line index.</returns>
		internal int GetLineIndex(int offset) {
			int index = Array.BinarySearch(this.lineStartOffsets, offset);
			if (index < 0)
				index = ~index - 1;
			return Math.Max(0, Math.Min(index, this.lineStartOffsets.Length - 1));
		}

		/// <summary>
		/// Returns the start offset of a line.
		/// </summary>
		/// <param name="lineIndex">The line index.</param>
		/// <returns>The start offset.</returns>
		internal int GetLineStartOffset(int lineIndex) {
			return this.lineStartOffsets[lineIndex];
		}

		/// <summary>
		/// Returns the offset at which the text of a line ends, before its line terminator.
		/// </summary>
		/// <param name="lineIndex">The line index.</param>
		/// <returns>The end offset.</returns>
		internal int GetLineEndOffset(int lineIndex) {
			return (lineIndex + 1 < this.lineStartOffsets.Length) ? this.lineStartOffsets[lineIndex + 1] - 1 : this.text.Length;
		}

		/// <summary>
		/// Gets the number of lines.
		/// </summary>
		internal int LineCount {
			get { return this.lineStartOffsets.Length; }
		}

		/// <summary>
		/// Returns a buffer reader over the whole text of the snapshot.
		/// </summary>
		public ITextBufferReader GetMergedBufferReader() {
			return new TextSnapshotBufferReader(this);
		}

		/// <summary>
		/// Returns a reader positioned at the start of the snapshot.
		/// </summary>
		public ITextSnapshotReader GetReader() {
			return this.GetReader(0);
		}

		/// <summary>
		/// Returns a reader positioned at the specified offset.
		/// </summary>
		public ITextSnapshotReader GetReader(int offset) {
			return new TextSnapshotReader(this, offset);
		}

		/// <summary>
		/// Returns the text in the specified range, with newline line terminators.
		/// </summary>
		public string GetSubstring(TextRange textRange) {
			return this.GetSubstring(textRange, LineTerminator.Newline);
		}

		/// <summary>
		/// Returns the text in the specified range, with the specified line terminators.
		/// </summary>
		public string GetSubstring(TextRange textRange, LineTerminator lineTerminator) {
			int first = Math.Max(0, Math.Min(textRange.FirstOffset, this.text.Length));
			int last = Math.Max(first, Math.Min(textRange.LastOffset, this.text.Length));
			string result = this.text.Substring(first, last - first);
			switch (lineTerminator) {
				case LineTerminator.None:
					return result.Replace("\n", String.Empty);
				case LineTerminator.CarriageReturn:
					return result.Replace('\n', '\r');
				case LineTerminator.CarriageReturnNewline:
					return result.Replace("\n", "\r\n");
				default:
					return result;
			}
		}

		/// <summary>
		/// Returns the text that starts at the specified offset and has the specified length.
		/// </summary>
		public string GetSubstring(int offset, int length) {
			return this.GetSubstring(new TextRange(offset, offset + length));
		}

		/// <summary>
		/// Gets the length of the text.
		/// </summary>
		public int Length {
			get { return this.text.Length; }
		}

		/// <summary>
		/// Gets the lines of the snapshot.
		/// </summary>
		public ITextSnapshotLineCollection Lines {
			get { return this.lines; }
		}

		/// <summary>
		/// Gets the change that was applied to this snapshot to make the next one, or <c>null</c>.
		/// </summary>
		internal TextChange NextChange { get; private set; }

		/// <summary>
		/// Gets the snapshot made by applying <see cref="NextChange"/>, or <c>null</c>.
		/// </summary>
		internal TextSnapshot NextSnapshot { get; private set; }

		/// <summary>
		/// Records the change that made the next snapshot from this one.
		/// </summary>
		/// <param name="change">The change.</param>
		/// <param name="nextSnapshot">The next snapshot.</param>
		internal void SetNext(TextChange change, TextSnapshot nextSnapshot) {
			this.NextChange = change;
			this.NextSnapshot = nextSnapshot;
		}

		/// <summary>
		/// Converts an offset to a line and character position.
		/// </summary>
		public TextPosition OffsetToPosition(int offset) {
			offset = Math.Max(0, Math.Min(offset, this.text.Length));
			int lineIndex = this.GetLineIndex(offset);
			return new TextPosition(lineIndex, offset - this.lineStartOffsets[lineIndex]);
		}

		/// <summary>
		/// Converts a position range to an offset range.
		/// </summary>
		public TextRange PositionRangeToTextRange(TextPositionRange positionRange) {
			return new TextRange(this.PositionToOffset(positionRange.StartPosition), this.PositionToOffset(positionRange.EndPosition));
		}

		/// <summary>
		/// Converts a line and character position to an offset; positions past the end of a line give
		/// the line's end offset, and lines past the last line give the text length.
		/// </summary>
		public int PositionToOffset(TextPosition position) {
			if (position.Line < 0)
				return 0;
			if (position.Line >= this.lineStartOffsets.Length)
				return this.text.Length;
			int startOffset = this.lineStartOffsets[position.Line];
			return startOffset + Math.Max(0, Math.Min(position.Character, this.GetLineEndOffset(position.Line) - startOffset));
		}

		/// <summary>
		/// Gets the range of the whole snapshot.
		/// </summary>
		public TextSnapshotRange SnapshotRange {
			get { return new TextSnapshotRange(this, this.TextRange); }
		}

		/// <summary>
		/// Gets the text.
		/// </summary>
		public string Text {
			get { return this.text; }
		}

		/// <summary>
		/// Gets the offset range of the whole snapshot.
		/// </summary>
		public TextRange TextRange {
			get { return new TextRange(0, this.text.Length); }
		}

		/// <summary>
		/// Returns a string describing the snapshot.
		/// </summary>
		public override string ToString() {
			return "TextSnapshot[Version=" + this.version + ", Length=" + this.text.Length + "]";
		}

		/// <summary>
		/// Gets the version of the snapshot.
		/// </summary>
		public ITextVersion Version {
			get { return this.version; }
		}

		/// <summary>
		/// Gets the character at the specified offset.
		/// </summary>
		public char this[int offset] {
			get { return this.text[offset]; }
		}
	}
}
