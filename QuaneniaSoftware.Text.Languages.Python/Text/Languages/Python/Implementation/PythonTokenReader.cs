using System;
using System.Collections.Generic;
using System.Linq;

using QuaneniaSoftware.Text.Languages.Python;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {

	/// <summary>
	/// Implements an ITokenReader that filters <see cref="PythonLexer">PythonLexer</see> tokens for efficient parsing.
	/// </summary>
	public class PythonTokenReader : MergableTokenReader {

		// Fields
		private ReaderState currentState;
		/// <summary>
		/// Saved reader states move in step with the base Push and Pop. Backtracking after
		/// look-ahead therefore also restores the indent, delimiter and cache state.
		/// </summary>
		private Stack<ReaderState> stateStack;
		private int tabSize = 4;

		/// <summary>
		/// Initializes a new instance of the <see cref="PythonTokenReader"/> class.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/> from which tokens will be read.</param>
		/// <param name="rootLexer">The <see cref="IMergableLexer"/> to use to tokenize the document.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Lexer")]
		public PythonTokenReader(ITextBufferReader reader, IMergableLexer rootLexer)
			: base(reader, rootLexer) {
			this.currentState = new ReaderState();
			this.stateStack = new Stack<ReaderState>();
		}

		/// <summary>
		/// Returns a new token.
		/// </summary>
		/// <param name="sourceToken">The token to base the new token on.</param>
		/// <param name="tokenId">The token ID to use.</param>
		/// <returns>The created token.</returns>
		/// <remarks>This method is intended to be used to synthesize tokens that are not explicitly created by the lexer itself.</remarks>
		private static IToken CreateToken(IMergableToken sourceToken, int tokenId) {
			// At the end of input (-1) the made-up token has zero length at the source start.
			// Otherwise it spans one character, e.g. a source token at line 3, char 4 gives an
			// Indent or Dedent covering chars 4 to 5.
			if (sourceToken.Id == -1)
				return new MergableToken(sourceToken.StartOffset, 0, sourceToken.StartPosition, sourceToken.StartPosition, MergableLexerFlags.None, sourceToken.LexicalState, new LexicalStateTokenData(sourceToken.LexicalState, tokenId));
			else
				return new MergableToken(sourceToken.StartOffset, 1, sourceToken.StartPosition, new TextPosition(sourceToken.StartPosition.Line, sourceToken.StartPosition.Character + 1), MergableLexerFlags.None, sourceToken.LexicalState, new LexicalStateTokenData(sourceToken.LexicalState, tokenId));
		}

		/// <summary>
		/// Tokens queued by indent or dedent processing must be handed out before the lexer is read
		/// again.
		/// </summary>
		private IToken GetNextPossiblyCachedToken() {
			if (this.currentState.CachedLookAheadTokens.Count > 0)
				return this.currentState.CachedLookAheadTokens.Pop();
			else
				return base.GetNextToken();
		}

		private void PopStacks() {
			if (this.stateStack.Count > 0)
				this.currentState = this.stateStack.Pop();
		}

		private void ProcessLineTerminator() {
			this.currentState.IsLineStart = true;
		}

		/// <summary>
		/// A line that starts with no whitespace has indentation 0. Every level above 0 is closed,
		/// e.g. a stack of [0,4,8] gives two Dedents and then the token. The token is pushed first
		/// so it comes out last.
		/// </summary>
		private IToken ProcessNonWhitespaceForPossibleDedent(IToken token) {
			if (this.currentState.IsLineStart) {
				this.currentState.IsLineStart = false;
				if ((!this.currentState.IsImplicitlyJoiningLines) && (this.currentState.LastIndentAmount > 0)) {
					IMergableToken mergableToken = token as IMergableToken;
					if (mergableToken != null) {
						this.currentState.CachedLookAheadTokens.Push(token);
						this.currentState.PopIndentAmount();
						while (this.currentState.LastIndentAmount > 0) {
							this.currentState.CachedLookAheadTokens.Push(CreateToken(mergableToken, PythonTokenId.Dedent));
							this.currentState.PopIndentAmount();
						}
						return CreateToken(mergableToken, PythonTokenId.Dedent);
					}
				}
			}

			return token;
		}

		private IToken ProcessWhitespace(IToken whitespaceToken) {
			// If possibly an indent/dedent...
			if (this.currentState.IsLineStart) {
				this.currentState.IsLineStart = false;
				IMergableToken mergableToken = whitespaceToken as IMergableToken;
				if (mergableToken != null) {
					// Get whitespace text
					int indentAmount = 0;
					string text = this.GetTokenText(whitespaceToken);
					// A tab moves to the next multiple of the tab size and other characters count
					// nothing. With a tab size of 4, " \t " gives 1, then 4, then 5.
					foreach (char c in text) {
						switch (c) {
							case '\t':
								int tabs = this.tabSize - (indentAmount % tabSize);
								indentAmount += tabs;
								break;
							case ' ':
								indentAmount++;
								break;
						}
					}

					// If there is no next significant token...
					IToken possibleNextSolidToken = base.GetNextToken();
					// The peeked token is cached so it is still returned. Blank lines,
					// comment-only lines, continuations and end of input never change indentation.
					this.currentState.CachedLookAheadTokens.Push(possibleNextSolidToken);
					switch (possibleNextSolidToken.Id) {
						case -1:
						case PythonTokenId.LineTerminator:
						case PythonTokenId.LineContinuation:
						case PythonTokenId.CommentSingleLine:
							// Null indicates no overriding, skip this token
							break;

						default:
							// Adjust the indent amount and possibly generate a token
							if (indentAmount != this.currentState.LastIndentAmount) {
								// Levels are popped until the amount is no longer smaller. Stack
								// [0,4,8] with amount 2 gives two Dedents and leaves 0. The 2 is
								// not pushed.
								if (indentAmount < this.currentState.LastIndentAmount) {
									this.currentState.PopIndentAmount();
									while (indentAmount < this.currentState.LastIndentAmount) {
										this.currentState.CachedLookAheadTokens.Push(CreateToken(mergableToken, PythonTokenId.Dedent));
										this.currentState.PopIndentAmount();
									}
									return CreateToken(mergableToken, PythonTokenId.Dedent);
								}
								else {
									// A deeper line gives exactly one Indent, however much deeper
									// it is.
									this.currentState.PushIndentAmount(indentAmount);
									return CreateToken(mergableToken, PythonTokenId.Indent);
								}
							}
							break;
					}
				}
			}

			// Null tells the caller to skip the whitespace and read on.
			return null;
		}

		private void PushStacks() {
			this.stateStack.Push(new ReaderState(this.currentState));
		}

		/// <summary>
		/// Returns what the next token from the reader will be.
		/// </summary>
		/// <returns>An <see cref="IToken"/>.</returns>
		/// <remarks>An implementer of this method must set the <see cref="IToken.Length"/> to 0 if at the end of the stream.</remarks>
		protected override IToken GetNextToken() {
			IToken token = this.GetNextPossiblyCachedToken();
			while (!this.IsAtEnd) {
				switch (token.Id) {
					case PythonTokenId.Whitespace:
						// Inside brackets, leading whitespace is not indentation.
						if (!this.currentState.IsImplicitlyJoiningLines) {
							token = this.ProcessWhitespace(token);
							if (token != null)
								return token;
						}
						token = this.GetNextPossiblyCachedToken();
						break;

					// An explicit continuation is dropped without marking a line start, so the
					// next line joins this one.
					case PythonTokenId.LineContinuation:
						token = base.GetNextToken();
						break;

					// The comment is dropped. The token after it is read directly, and a line
					// start is marked.
					case PythonTokenId.CommentSingleLine:
						this.ProcessLineTerminator();
						token = base.GetNextToken();
						break;

					case PythonTokenId.LineTerminator:
						this.ProcessLineTerminator();
						// Inside brackets, line ends are dropped so the lines join. Outside
						// brackets they reach the parser.
						if (this.currentState.IsImplicitlyJoiningLines)
							token = base.GetNextToken();
						else
							return token;
						break;

					case PythonTokenId.OpenCurlyBrace:
						// The expected closer is recorded; any open entry makes the reader join
						// lines.
						this.currentState.PushDelimiter(PythonTokenId.CloseCurlyBrace);
						return this.ProcessNonWhitespaceForPossibleDedent(token);

					case PythonTokenId.OpenParenthesis:
						this.currentState.PushDelimiter(PythonTokenId.CloseParenthesis);
						return this.ProcessNonWhitespaceForPossibleDedent(token);

					case PythonTokenId.OpenSquareBrace:
						this.currentState.PushDelimiter(PythonTokenId.CloseSquareBrace);
						return this.ProcessNonWhitespaceForPossibleDedent(token);

					case PythonTokenId.CloseCurlyBrace:
					case PythonTokenId.CloseParenthesis:
					case PythonTokenId.CloseSquareBrace:
						token = this.ProcessNonWhitespaceForPossibleDedent(token);
						// Removes up to the first matching closer, so unclosed inner openers are
						// discarded too: after "[ (", a "]" removes both.
						this.currentState.PopDelimiter(token.Id);
						return token;

					case PythonTokenId.KeywordClass:
					case PythonTokenId.KeywordDef:
						// class and def reset open brackets so an unclosed bracket earlier cannot
						// keep joining lines for the rest of the source.
						this.currentState.ClearCurrentDelimiters();
						return this.ProcessNonWhitespaceForPossibleDedent(token);

					default:
						return this.ProcessNonWhitespaceForPossibleDedent(token);
				}
			}

			return token;
		}

		/// <summary>
		/// Pops the most recently pushed state off the stack.
		/// </summary>
		/// <returns>
		/// True if state was popped; false if no state remained on the stack.
		/// </returns>
		public override bool Pop() {
			// The reader's own state is popped only when the base popped, keeping both stacks the
			// same depth.
			if (base.Pop()) {
				this.PopStacks();
				return true;
			}

			return false;
		}

		/// <summary>
		/// Pushes the current state onto an internal stack.
		/// </summary>
		public override void Push() {
			base.Push();
			this.PushStacks();
		}

		/// <summary>
		/// Gets or sets the tab size that is used when indentation is counted.
		/// </summary>
		/// <value>The tab size. The default is 4.</value>
		public int TabSize {
			get { return this.tabSize; }
			// At least 1, so the tab arithmetic never takes a modulus by zero.
			set { this.tabSize = Math.Max(1, value); }
		}

		private class ReaderState {

			public ReaderState() {
				this.CachedLookAheadTokens = new Stack<IToken>();
				this.IndentAmountStack = new Stack<int>();
				// The base level 0 stays at the bottom. PopIndentAmount never removes it, because
				// it requires a count above 1.
				this.IndentAmountStack.Push(0);
				this.IsLineStart = true;
			}

			public ReaderState(ReaderState state) {
				if (state == null)
					throw new ArgumentNullException("state");

				// A Stack copied from an enumeration reverses order, so Reverse keeps the top
				// where it was.
				this.CachedLookAheadTokens = (state.CachedLookAheadTokens != null ? new Stack<IToken>(state.CachedLookAheadTokens.Reverse()) : null);
				this.CurrentDelimiters = (state.CurrentDelimiters != null ? new List<int>(state.CurrentDelimiters) : null);
				this.IndentAmountStack = (state.IndentAmountStack != null ? new Stack<int>(state.IndentAmountStack.Reverse()) : null);
				this.IsLineStart = state.IsLineStart;
			}

			// Properties
			public Stack<IToken> CachedLookAheadTokens { get; private set; }

			/// <summary>
			/// Clears the current list of delimiters.
			/// </summary>
			public void ClearCurrentDelimiters() {
				if ((this.CurrentDelimiters != null) && (this.CurrentDelimiters.Count > 0))
					this.CurrentDelimiters.Clear();
			}

			public List<int> CurrentDelimiters { get; private set; }
			public Stack<int> IndentAmountStack { get; private set; }

			/// <summary>
			/// Returns a value indicating if any action that implicitly joins lines is taking place.
			/// </summary>
			public bool IsImplicitlyJoiningLines {
				get {
					return ((this.CurrentDelimiters != null) && (this.CurrentDelimiters.Count > 0));
				}
			}

			public bool IsLineStart { get; set; }

			public int LastIndentAmount {
				get {
					if ((this.IndentAmountStack != null) && (this.IndentAmountStack.Count > 0))
						return this.IndentAmountStack.Peek();
					else
						return 0;
				}
			}

			public void PopDelimiter(int tokenId) {
				if (this.CurrentDelimiters == null)
					return;

				int index = this.CurrentDelimiters.IndexOf(tokenId);
				if (index != -1)
					this.CurrentDelimiters.RemoveRange(0, index + 1);
			}

			public void PopIndentAmount() {
				if ((this.IndentAmountStack != null) && (this.IndentAmountStack.Count > 1))
					this.IndentAmountStack.Pop();
			}

			public void PushDelimiter(int tokenId) {
				if (this.CurrentDelimiters == null)
					this.CurrentDelimiters = new List<int>();
				// The newest opener is at index 0; PopDelimiter relies on this order.
				this.CurrentDelimiters.Insert(0, tokenId);
			}

			public void PushIndentAmount(int indentAmount) {
				if (this.IndentAmountStack != null)
					this.IndentAmountStack.Push(indentAmount);
			}
		}
	}
}
