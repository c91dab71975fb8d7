namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	using QuaneniaSoftware.Text.Lexing;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Represents a base <see cref="ITokenReader"/> implementation.
	/// </summary>
	public abstract class TokenReaderBase : ITokenReader {

		/// <summary>
		/// Stores a token reader state.
		/// </summary>
		private class StateData {
			/// <summary>
			/// Snapshot of the fields that Push saves and Pop restores for backtracking.
			/// </summary>
			public bool IsAtEnd;
			public bool IsParserInErrorState;
			public IToken LookAheadToken;
			public IToken Token;
		}

		private bool isAtEnd;
		private bool isParserInErrorState;
		private IToken lookAheadToken;
		private Stack<StateData> peekSaveStates;
		private ITextBufferReader reader;
		private IToken token;

		/// <summary>
		/// Gets the next token from the reader.
		/// </summary>
		/// <returns>An <see cref="IToken"/> instance.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected abstract IToken GetNextToken();

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="TokenReaderBase"/> class.
		/// </summary>
		/// <param name="reader">The text buffer reader.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="reader"/> is <see langword="null"/>.
		/// </exception>
		protected TokenReaderBase(ITextBufferReader reader) {
			if (reader == null) throw new ArgumentNullException("reader");
			this.reader = reader;
		}

		#endregion

		#region ITokenReader Members

		/// <summary>
		/// Advances to the next token.
		/// </summary>
		public void Advance() {
			if (!this.isAtEnd) {
				// Consuming a token always ends any error state.
				this.isParserInErrorState = false;
				this.token = this.lookAheadToken;
				this.lookAheadToken = this.GetNextToken();
				// A derived reader must always return a token; at the end it must return one with
				// ID -1.
				if (this.lookAheadToken == null) throw new InvalidOperationException();
				// Once the end token is the lookahead, further Advance calls do nothing.
				if (this.lookAheadToken.Id == -1) this.isAtEnd = true;
			}
		}
		
		/// <summary>
		/// Advances the token reader's lookahead token until its <see cref="IToken.Id"/> property equals the specified token ID.
		/// </summary>
		/// <param name="tokenId">The specified <see cref="IToken.Id"/>.</param>
		/// <returns><see langword="true"/> if the token was found; otherwise, <see langword="false"/>.</returns>
		public bool AdvanceTo(int tokenId) {
			// The current lookahead is always skipped first, so a match on it is not found.
			this.Advance();
			while (true) {
				// The end token is checked before IsAtEnd, so asking for -1 returns true at the
				// end.
				if (this.lookAheadToken.Id == tokenId) return true;
				if (this.isAtEnd) return false;
				this.Advance();
			}
		}
		
		/// <summary>
		/// Advances the token reader's lookahead token until its <see cref="IToken.Id"/> property equals one of the specified token IDs.
		/// </summary>
		/// <param name="tokenIds">The specified <see cref="IToken.Id"/>s.</param>
		/// <returns><see langword="true"/> if one of the tokens was found; otherwise, <see langword="false"/>.</returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="tokenIds"/> is <see langword="null"/>.
		/// </exception>
		public bool AdvanceTo(params int[] tokenIds) {
			if (tokenIds == null) throw new ArgumentNullException("tokenIds");
			
			this.Advance();
			while (true) {
				if (Array.IndexOf(tokenIds, this.lookAheadToken.Id) != -1) return true;
				if (this.isAtEnd) return false;
				this.Advance();
			}
		}

		/// <summary>
		/// Determines whether a sequence of tokens are the next tokens that would be used in <see cref="ITokenReader.Advance"/> calls.
		/// </summary>
		/// <param name="tokenIds">The IDs of the tokens to match.</param>
		/// <returns>
		/// <see langword="true"/> if the token sequence matches; otherwise, <see langword="false"/>.
		/// </returns>
		public bool AreNext(params int[] tokenIds) {
			if (tokenIds != null) {
				// Up to two IDs are checked by peeking; longer sequences advance under a saved
				// state that the finally block restores.
				if (tokenIds.Length <= 2) {
					for (int index = 0; index < tokenIds.Length; index++) {
						if (this.GetLookAheadToken(index + 1).Id != tokenIds[index]) return false;
					}
				}
				else {
					this.Push();
					try {
						for (int index = 0; index < tokenIds.Length; index++) {
							// An empty array matches and returns true, as does a null one.
							if (this.LookAheadToken.Id != tokenIds[index]) return false;
							this.Advance();
						}
					}
					finally {
						this.Pop();
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Gets the specified lookahead token.
		/// </summary>
		/// <param name="count">The count.</param>
		public IToken GetLookAheadToken(int count) {
			// Counts of 1 or less, zero and negatives included, return the current lookahead.
			if (count <= 1) return this.lookAheadToken;
			else {
				this.Push();
				IToken currentToken = null;
				while (--count > 0) currentToken = this.GetNextToken();
				this.Pop();
				return currentToken;
			}
		}

		/// <summary>
		/// Returns the text of a specified token.
		/// </summary>
		/// <param name="targetToken">The token for which text should be returned.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="targetToken"/> is <see langword="null"/>.
		/// </exception>
		public string GetTokenText(IToken targetToken) {
			if (targetToken == null) throw new ArgumentNullException("targetToken");
			return this.reader.GetSubstring(targetToken.StartOffset, targetToken.Length);
		}

		/// <summary>
		/// Initializes/loads the reader's token.
		/// </summary>
		public void Initialize() {
			// Safe to call twice; only the first call reads a token.
			if (this.lookAheadToken != null) return;
			this.Advance();
		}

		/// <summary>
		/// Gets a value indicating whether the reader is at the end of the document.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the reader is at the end of the document; otherwise, <see langword="false"/>.
		/// </value>
		public bool IsAtEnd {
			get { return this.isAtEnd; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the parser is in error handling state.
		/// </summary>
		public bool IsParserInErrorState {
			get { return this.isParserInErrorState; }
			set { this.isParserInErrorState = value; }
		}

		/// <summary>
		/// Gets the lookahead token.
		/// </summary>
		/// <value>An <see cref="IToken"/> instance.</value>
		/// <remarks>
		/// The type of token is left up to the derivation of this class.  If a position of
		/// the stream represents a partial token, a special token should be returned in its
		/// place (such as ParserToken.Incomplete).
		/// </remarks>
		public IToken LookAheadToken {
			get { return this.lookAheadToken; }
		}

		/// <summary>
		/// Gets the offset of the reader.
		/// </summary>
		/// <value>The offset of the reader.</value>
		public int Offset {
			get {
				// Before any token is consumed, or while in error state, the offset is the start
				// of the lookahead token instead of the end of the last consumed token.
				if ((this.isParserInErrorState) || (this.token == null)) {
					if (this.lookAheadToken == null) return 0;
					else return this.lookAheadToken.StartOffset;
				}
				else return this.token.EndOffset;
			}
		}

		/// <summary>
		/// Converts an offset to its corresponding <see cref="TextPosition"/>.
		/// </summary>
		/// <param name="offset">The offset to convert.</param>
		/// <returns>A <see cref="TextPosition"/> instance.</returns>
		public TextPosition OffsetToPosition(int offset) {
			// The buffer reader's position is saved and restored around the move, even if it
			// throws.
			this.reader.Push();
			try {
				this.reader.Offset = offset;
				return this.reader.Position;
			}
			finally {
				this.reader.Pop();
			}
		}

		/// <summary>
		/// Pops the last offset from the stack of saved offsets.
		/// </summary>
		/// <returns><see langword="true"/> if the reader could be safely popped; otherwise, <see langword="false"/>.</returns>
		public virtual bool Pop() {
			// Pop with nothing saved does nothing and returns false, so unbalanced calls are
			// tolerated.
			if ((this.peekSaveStates != null) && (this.peekSaveStates.Count > 0)) {
				this.reader.Pop();
				StateData stateData = this.peekSaveStates.Pop();
				this.isAtEnd = stateData.IsAtEnd;
				this.isParserInErrorState = stateData.IsParserInErrorState;
				this.lookAheadToken = stateData.LookAheadToken;
				this.token = stateData.Token;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Pushes the current state onto the stack.
		/// </summary>
		public virtual void Push() {
			if (this.peekSaveStates == null) this.peekSaveStates = new Stack<StateData>();
			// The buffer reader is saved with the token state so both are restored together.
			this.reader.Push();
			this.peekSaveStates.Push(new StateData {
				IsAtEnd = this.isAtEnd,
				IsParserInErrorState = this.isParserInErrorState,
				LookAheadToken = this.lookAheadToken,
				Token = this.token
			});
		}

		/// <summary>
		/// Gets the number of states on the stack.
		/// </summary>
		/// <value>The number of states on the stack.</value>
		public int StackLevel {
			get { return ((this.peekSaveStates == null) ? 0 : this.peekSaveStates.Count); }
		}

		/// <summary>
		/// Gets the current token.
		/// </summary>
		/// <value>An <see cref="IToken"/> instance.</value>
		/// <remarks>
		/// The type of token is left up to the derivation of this class.  If a position of
		/// the stream represents a partial token, a special token should be returned in its
		/// place (such as ParserToken.Incomplete).
		/// </remarks>
		public IToken Token {
			get { return this.token; }
		}

		#endregion

	}
}
