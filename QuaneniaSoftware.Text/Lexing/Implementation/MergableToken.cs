namespace QuaneniaSoftware.Text.Lexing.Implementation {

	using System;

	/// <summary>
	/// Represents a token made by an <see cref="IMergableLexer"/>.
	/// </summary>
	public class MergableToken : IMergableToken {

		private TextPosition endPosition;
		private MergableLexerFlags flags;
		private int length;
		private LexicalStateTokenData data;
		private ILexicalState lexicalState;
		private int startOffset;
		private TextPosition startPosition;

		/// <summary>
		/// Initializes a new instance of the <see cref="MergableToken"/> class.
		/// </summary>
		/// <param name="startOffset">The start offset of the token.</param>
		/// <param name="length">The length of the token.</param>
		/// <param name="startPosition">The start position of the token.</param>
		/// <param name="endPosition">The end position of the token.</param>
		/// <param name="flags">The <see cref="MergableLexerFlags"/> of the token.</param>
		/// <param name="lexicalState">The <see cref="ILexicalState"/> in which the token was found.</param>
		/// <param name="data">The <see cref="LexicalStateTokenData"/> that gives the token's id and key.</param>
		public MergableToken(int startOffset, int length, TextPosition startPosition, TextPosition endPosition, MergableLexerFlags flags, ILexicalState lexicalState, LexicalStateTokenData data) {
			if (lexicalState == null)
				throw new ArgumentNullException("lexicalState");
			if (data == null)
				throw new ArgumentNullException("data");

			this.startOffset = startOffset;
			this.length = length;
			this.startPosition = startPosition;
			this.endPosition = endPosition;
			this.flags = flags;
			this.lexicalState = lexicalState;
			this.data = data;
		}

		/// <summary>
		/// Determines whether the specified offset is located within this token.
		/// </summary>
		/// <param name="offset">An offset to check.</param>
		/// <returns><c>true</c> if the offset is at or after the start and before the end; otherwise, <c>false</c>.</returns>
		public bool Contains(int offset) {
			return (offset >= this.startOffset) && (offset < this.EndOffset);
		}

		/// <summary>
		/// Determines whether the specified <see cref="TextPosition"/> is located within this token.
		/// </summary>
		/// <param name="position">A <see cref="TextPosition"/> to check.</param>
		/// <returns><c>true</c> if the position is at or after the start and before the end; otherwise, <c>false</c>.</returns>
		public bool Contains(TextPosition position) {
			return (position >= this.startPosition) && (position < this.endPosition);
		}

		/// <summary>
		/// Gets the ending offset of this token.
		/// </summary>
		/// <value>The ending offset of this token.</value>
		public int EndOffset {
			get { return this.startOffset + this.length; }
		}

		/// <summary>
		/// Gets the ending <see cref="TextPosition"/> of this token.
		/// </summary>
		/// <value>The ending <see cref="TextPosition"/> of this token.</value>
		public TextPosition EndPosition {
			get { return this.endPosition; }
		}

		/// <summary>
		/// Returns whether the token has the specified flag.
		/// </summary>
		/// <param name="flag">The flag to check.</param>
		/// <returns><c>true</c> if the token has all bits of <paramref name="flag"/>; otherwise, <c>false</c>.</returns>
		public bool HasFlag(MergableLexerFlags flag) {
			return ((this.flags & flag) == flag);
		}

		/// <summary>
		/// Gets the id of the token.
		/// </summary>
		/// <value>The id of the token.</value>
		public int Id {
			get { return this.data.TokenId; }
		}

		/// <summary>
		/// Gets the key of the token.
		/// </summary>
		/// <value>The key of the token.</value>
		public string Key {
			get { return this.data.TokenKey; }
		}

		/// <summary>
		/// Gets or sets the length of the token.
		/// </summary>
		/// <value>The length of the token.</value>
		public int Length {
			get { return this.length; }
			set { this.length = value; }
		}

		/// <summary>
		/// Gets the <see cref="ILexicalState"/> in which the token was found.
		/// </summary>
		/// <value>The <see cref="ILexicalState"/> in which the token was found.</value>
		public ILexicalState LexicalState {
			get { return this.lexicalState; }
		}

		/// <summary>
		/// Gets the id of the <see cref="ILexicalState"/> in which the token was found.
		/// </summary>
		/// <value>The id of the <see cref="ILexicalState"/> in which the token was found.</value>
		public int LexicalStateId {
			get { return this.lexicalState.Id; }
		}

		/// <summary>
		/// Gets the range of positions across which the token extends.
		/// </summary>
		/// <value>The range of positions across which the token extends.</value>
		public TextPositionRange PositionRange {
			get { return new TextPositionRange(this.startPosition, this.endPosition); }
		}

		/// <summary>
		/// Gets or sets the starting offset of this token.
		/// </summary>
		/// <value>The starting offset of this token.</value>
		public int StartOffset {
			get { return this.startOffset; }
			set { this.startOffset = value; }
		}

		/// <summary>
		/// Gets the starting <see cref="TextPosition"/> of this token.
		/// </summary>
		/// <value>The starting <see cref="TextPosition"/> of this token.</value>
		public TextPosition StartPosition {
			get { return this.startPosition; }
		}

		/// <summary>
		/// Gets the range of offsets across which the token extends.
		/// </summary>
		/// <value>The range of offsets across which the token extends.</value>
		public TextRange TextRange {
			get { return new TextRange(this.startOffset, this.EndOffset); }
		}

	}

}
