namespace QuaneniaSoftware.Text.Implementation {

	using System;

	/// <summary>
	/// Represents a reader over a snapshot that moves by characters, words, lines and tokens. The
	/// reader's offset is the offset of its <see cref="BufferReader"/>, so moving either moves both.
	/// The token members are in <c>TextSnapshotReader.Tokens.cs</c>.
	/// </summary>
	internal partial class TextSnapshotReader : ITextSnapshotReader {

		/// <summary>
		/// The kinds of character that words are made of.
		/// </summary>
		private enum CharacterClass {
			Whitespace,
			LineTerminator,
			Word,
			Other,
		}

		private TextSnapshotBufferReader bufferReader;
		private TextSnapshot snapshot;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextSnapshotReader"/> class.
		/// </summary>
		/// <param name="snapshot">The snapshot to read.</param>
		/// <param name="offset">The initial offset.</param>
		public TextSnapshotReader(TextSnapshot snapshot, int offset) {
			if (snapshot == null)
				throw new ArgumentNullException("snapshot");
			this.snapshot = snapshot;
			this.bufferReader = new TextSnapshotBufferReader(snapshot);
			this.bufferReader.Offset = offset;
		}

		/// <summary>
		/// Returns the class of a character.
		/// </summary>
		private static CharacterClass GetCharacterClass(char c) {
			if (c == '\n')
				return CharacterClass.LineTerminator;
			if (Char.IsWhiteSpace(c))
				return CharacterClass.Whitespace;
			if (Char.IsLetterOrDigit(c) || (c == '_'))
				return CharacterClass.Word;
			return CharacterClass.Other;
		}

		/// <summary>
		/// Gets a buffer reader over the snapshot's text, positioned at the reader's offset.
		/// </summary>
		public ITextBufferReader BufferReader {
			get { return this.bufferReader; }
		}

		/// <summary>
		/// Gets the character at the offset, or <c>'\0'</c> at the end of the snapshot.
		/// </summary>
		public char Character {
			get { return this.bufferReader.Peek(); }
		}

		/// <summary>
		/// Moves to the start of the current line.
		/// </summary>
		public void GoToCurrentSnapshotLineStart() {
			this.Offset = this.snapshot.GetLineStartOffset(this.snapshot.GetLineIndex(this.Offset));
		}

		/// <summary>
		/// Moves to the end of the run of word characters, or of other non-whitespace characters,
		/// that starts at the offset.
		/// </summary>
		public void GoToCurrentWordEnd() {
			if (this.IsAtSnapshotEnd)
				return;
			CharacterClass characterClass = GetCharacterClass(this.Character);
			if ((characterClass == CharacterClass.Whitespace) || (characterClass == CharacterClass.LineTerminator))
				return;
			while ((!this.IsAtSnapshotEnd) && (GetCharacterClass(this.Character) == characterClass))
				this.bufferReader.Read();
		}

		/// <summary>
		/// Moves to the start of the run of word characters, or of other non-whitespace characters,
		/// that contains the offset.
		/// </summary>
		public void GoToCurrentWordStart() {
			if (this.IsAtSnapshotEnd)
				return;
			CharacterClass characterClass = GetCharacterClass(this.Character);
			if ((characterClass == CharacterClass.Whitespace) || (characterClass == CharacterClass.LineTerminator))
				return;
			while ((!this.IsAtSnapshotStart) && (GetCharacterClass(this.bufferReader.PeekReverse()) == characterClass))
				this.bufferReader.ReadReverse();
		}

		/// <summary>
		/// Moves to the start of the next line.
		/// </summary>
		/// <returns><c>true</c> if the reader moved; otherwise, <c>false</c>.</returns>
		public bool GoToNextSnapshotLineStart() {
			int lineIndex = this.snapshot.GetLineIndex(this.Offset);
			if (lineIndex + 1 >= this.snapshot.LineCount)
				return false;
			this.Offset = this.snapshot.GetLineStartOffset(lineIndex + 1);
			return true;
		}

		/// <summary>
		/// Moves past the rest of the current word and the whitespace after it; a line terminator
		/// counts as a word of its own.
		/// </summary>
		public void GoToNextWordStart() {
			if (this.IsAtSnapshotEnd)
				return;
			CharacterClass characterClass = GetCharacterClass(this.bufferReader.Read());
			if ((characterClass == CharacterClass.Word) || (characterClass == CharacterClass.Other)) {
				while ((!this.IsAtSnapshotEnd) && (GetCharacterClass(this.Character) == characterClass))
					this.bufferReader.Read();
			}
			while ((!this.IsAtSnapshotEnd) && (GetCharacterClass(this.Character) == CharacterClass.Whitespace))
				this.bufferReader.Read();
		}

		/// <summary>
		/// Moves to the end of the previous line.
		/// </summary>
		/// <returns><c>true</c> if the reader moved; otherwise, <c>false</c>.</returns>
		public bool GoToPreviousSnapshotLineEnd() {
			int lineIndex = this.snapshot.GetLineIndex(this.Offset);
			if (lineIndex == 0)
				return false;
			this.Offset = this.snapshot.GetLineEndOffset(lineIndex - 1);
			return true;
		}

		/// <summary>
		/// Moves back over whitespace and then to the start of the word before it; a line
		/// terminator counts as a word of its own.
		/// </summary>
		public void GoToPreviousWordStart() {
			while ((!this.IsAtSnapshotStart) && (GetCharacterClass(this.bufferReader.PeekReverse()) == CharacterClass.Whitespace))
				this.bufferReader.ReadReverse();
			if (this.IsAtSnapshotStart)
				return;
			CharacterClass characterClass = GetCharacterClass(this.bufferReader.ReadReverse());
			if ((characterClass == CharacterClass.Word) || (characterClass == CharacterClass.Other)) {
				while ((!this.IsAtSnapshotStart) && (GetCharacterClass(this.bufferReader.PeekReverse()) == characterClass))
					this.bufferReader.ReadReverse();
			}
		}

		/// <summary>
		/// Gets whether the reader is at the end of the snapshot.
		/// </summary>
		public bool IsAtSnapshotEnd {
			get { return this.bufferReader.IsAtEnd; }
		}

		/// <summary>
		/// Gets whether the reader is at the end of a line.
		/// </summary>
		public bool IsAtSnapshotLineEnd {
			get { return this.IsAtSnapshotEnd || (this.Character == '\n'); }
		}

		/// <summary>
		/// Gets whether the reader is at the start of a line.
		/// </summary>
		public bool IsAtSnapshotLineStart {
			get { return this.IsAtSnapshotStart || (this.bufferReader.PeekReverse() == '\n'); }
		}

		/// <summary>
		/// Gets whether the reader is at the start of the snapshot.
		/// </summary>
		public bool IsAtSnapshotStart {
			get { return this.bufferReader.IsAtStart; }
		}

		/// <summary>
		/// Gets whether the character at the offset is a line terminator.
		/// </summary>
		public bool IsCharacterLineTerminator {
			get { return (!this.IsAtSnapshotEnd) && (this.Character == '\n'); }
		}

		/// <summary>
		/// Gets whether the character at the offset is whitespace.
		/// </summary>
		public bool IsCharacterWhitespace {
			get { return (!this.IsAtSnapshotEnd) && Char.IsWhiteSpace(this.Character); }
		}

		/// <summary>
		/// Gets the syntax language of the text at the offset, which is the language of the snapshot's document.
		/// </summary>
		public ISyntaxLanguage Language {
			get {
				ICodeDocument document = this.snapshot.Document as ICodeDocument;
				return (document != null ? document.Language : null);
			}
		}

		/// <summary>
		/// Gets or sets the offset of the reader; values are clamped to the snapshot.
		/// </summary>
		public int Offset {
			get { return this.bufferReader.Offset; }
			set { this.bufferReader.Offset = value; }
		}

		/// <summary>
		/// Returns the character at the offset without moving, or <c>'\0'</c> at the end.
		/// </summary>
		public char PeekCharacter() {
			return this.bufferReader.Peek();
		}

		/// <summary>
		/// Returns the character before the offset without moving, or <c>'\0'</c> at the start.
		/// </summary>
		public char PeekCharacterReverse() {
			return this.bufferReader.PeekReverse();
		}

		/// <summary>
		/// Returns the character at the offset and moves past it, or returns <c>'\0'</c> at the end.
		/// </summary>
		public char ReadCharacter() {
			return this.bufferReader.Read();
		}

		/// <summary>
		/// Moves back one character and returns it, or returns <c>'\0'</c> at the start.
		/// </summary>
		public char ReadCharacterReverse() {
			return this.bufferReader.ReadReverse();
		}

		/// <summary>
		/// Gets the snapshot the reader reads.
		/// </summary>
		public ITextSnapshot Snapshot {
			get { return this.snapshot; }
		}

		/// <summary>
		/// Gets the line that contains the offset.
		/// </summary>
		public ITextSnapshotLine SnapshotLine {
			get { return this.snapshot.Lines[this.snapshot.GetLineIndex(this.Offset)]; }
		}

		/// <summary>
		/// Returns a string describing the reader.
		/// </summary>
		public override string ToString() {
			return "TextSnapshotReader[Offset=" + this.Offset + "]";
		}
	}
}
