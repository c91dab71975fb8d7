namespace QuaneniaSoftware.Text.Lexing.Implementation {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Drives a tree of merged <see cref="IMergableLexer"/> objects over a text buffer one token at a time, keeping the
	/// stack of the lexical states entered.
	/// </summary>
	/// <remarks>
	/// Before each token, the end of the innermost scope is checked, then (where that scope allows it) the ends of the
	/// enclosing scopes; a match ends that scope and all scopes inside it. Otherwise the lexer of the current state
	/// reads the token; a token that starts a scope enters the scope's state, and a state with a
	/// <see cref="ILexicalStateTransition"/> is lexed by the child language's lexer until the state ends. Text that
	/// nothing matches becomes one token with the current state's default token id.
	/// </remarks>
	public class MergableLexerCoordinator {

		/// <summary>
		/// An entry of the stack of lexical states.
		/// </summary>
		private sealed class Frame {

			public Frame(Frame parent, ILexicalState lexicalState, DynamicLexicalScope scope, bool isTransition) {
				this.Parent = parent;
				this.LexicalState = lexicalState;
				this.Scope = scope;
				this.IsTransition = isTransition;
			}

			/// <summary>
			/// Whether the frame is a child language's state entered by a transition; its end is the end of the frame below.
			/// </summary>
			public bool IsTransition { get; private set; }

			public ILexicalState LexicalState { get; private set; }

			public Frame Parent { get; private set; }

			/// <summary>
			/// The scope that entered the state; <c>null</c> for the root and for transitions.
			/// </summary>
			public DynamicLexicalScope Scope { get; private set; }

		}

		private Frame frame;
		private ITextBufferReader reader;
		private IMergableLexer rootLexer;
		private Stack<Frame> savedFrames = new Stack<Frame>();

		/// <summary>
		/// Initializes a new instance of the <see cref="MergableLexerCoordinator"/> class.
		/// </summary>
		private MergableLexerCoordinator(ITextBufferReader reader, IMergableLexer rootLexer) {
			this.reader = reader;
			this.rootLexer = rootLexer;
			this.frame = CreateFrame(null, rootLexer.DefaultLexicalState, null);
		}

		/// <summary>
		/// Creates a coordinator that starts in the default lexical state of the root lexer at the reader's offset.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/> to read from.</param>
		/// <param name="rootLexer">The root lexer from which all other lexers in the merge tree are reached.</param>
		/// <returns>The <see cref="MergableLexerCoordinator"/>.</returns>
		public static MergableLexerCoordinator Create(ITextBufferReader reader, IMergableLexer rootLexer) {
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (rootLexer == null)
				throw new ArgumentNullException("rootLexer");
			if (rootLexer.DefaultLexicalState == null)
				throw new ArgumentException("The lexer has no default lexical state.", "rootLexer");

			return new MergableLexerCoordinator(reader, rootLexer);
		}

		/// <summary>
		/// Pushes a frame for a state, and above it a frame for the state's transition into a child language's lexer.
		/// </summary>
		private static Frame CreateFrame(Frame parent, ILexicalState lexicalState, DynamicLexicalScope scope) {
			Frame result = new Frame(parent, lexicalState, scope, false);
			ILexicalStateTransition transition = lexicalState.Transition;
			if ((transition != null) && (transition.TransitionLexer != null) && (transition.TransitionLexer.DefaultLexicalState != null))
				result = new Frame(result, transition.TransitionLexer.DefaultLexicalState, null, true);
			return result;
		}

		/// <summary>
		/// Reads the next token; at the end of the text it returns a zero-length token with id <c>-1</c>.
		/// </summary>
		/// <returns>An <see cref="IToken"/>.</returns>
		public IToken GetNextToken() {
			int startOffset = this.reader.Offset;
			TextPosition startPosition = this.reader.Position;
			ILexicalState lexicalState = this.frame.LexicalState;

			if (this.reader.IsAtEnd)
				return new MergableToken(startOffset, 0, startPosition, startPosition, MergableLexerFlags.None, lexicalState, new LexicalStateTokenData(lexicalState, -1));

			Frame nextFrame;
			MergableLexerResult result = this.Match(out nextFrame);
			LexicalStateTokenData data;
			if (result.MatchType != MatchType.NoMatch) {
				data = result.TokenData;
				this.frame = nextFrame;
			}
			else {
				// Unmatched text runs up to the next offset where something matches
				this.reader.Read();
				while (!this.reader.IsAtEnd) {
					int offset = this.reader.Offset;
					bool isMatch = (this.Match(out nextFrame).MatchType != MatchType.NoMatch);
					this.reader.Offset = offset;
					if (isMatch)
						break;
					this.reader.Read();
				}

				if (lexicalState.DefaultTokenKey != null)
					data = new LexicalStateTokenData(lexicalState, lexicalState.DefaultTokenId, lexicalState.DefaultTokenKey);
				else
					data = new LexicalStateTokenData(lexicalState, lexicalState.DefaultTokenId);
			}

			MergableLexerFlags flags = (data.LexicalState.Lexer == this.rootLexer ? MergableLexerFlags.ContinueParserAnalysis : MergableLexerFlags.None);
			return new MergableToken(startOffset, this.reader.Offset - startOffset, startPosition, this.reader.Position, flags, data.LexicalState, data);
		}

		/// <summary>
		/// Matches the token at the reader's offset and returns the frame that is current after it. On a match the reader
		/// is left after the token; otherwise where it was.
		/// </summary>
		private MergableLexerResult Match(out Frame nextFrame) {
			int offset = this.reader.Offset;

			// Scope ends, innermost first
			for (Frame current = this.frame; current != null; current = current.Parent) {
				if (current.Scope != null) {
					DynamicLexer lexer = current.LexicalState.Lexer as DynamicLexer;
					DynamicLexicalState lexicalState = current.LexicalState as DynamicLexicalState;
					if ((lexer != null) && (lexicalState != null)) {
						MergableLexerResult endResult = lexer.GetScopeEndToken(this.reader, lexicalState, current.Scope);
						if ((endResult.MatchType != MatchType.NoMatch) && (this.reader.Offset > offset)) {
							nextFrame = current.Parent;
							return endResult;
						}
						this.reader.Offset = offset;
					}
					if (!current.Scope.IsAncestorEndScopeCheckEnabled)
						break;
				}
				else if (!current.IsTransition)
					break;
			}

			// The current state's own tokens
			ILexicalState currentLexicalState = this.frame.LexicalState;
			IMergableLexer currentLexer = currentLexicalState.Lexer ?? this.rootLexer;
			MergableLexerResult result = currentLexer.GetNextToken(this.reader, currentLexicalState);
			if ((result == null) || (result.MatchType == MatchType.NoMatch) || (result.TokenData == null) || (this.reader.Offset <= offset)) {
				// A match must move on, or lexing would never end
				this.reader.Offset = offset;
				nextFrame = this.frame;
				return MergableLexerResult.NoMatch;
			}

			if (result.LexicalScope != null)
				nextFrame = CreateFrame(this.frame, result.LexicalScopeState, result.LexicalScope);
			else
				nextFrame = this.frame;
			return result;
		}

		/// <summary>
		/// Restores the stack of lexical states last saved by <see cref="Push"/>.
		/// </summary>
		public void Pop() {
			if (this.savedFrames.Count > 0)
				this.frame = this.savedFrames.Pop();
		}

		/// <summary>
		/// Saves the stack of lexical states, for a later <see cref="Pop"/>.
		/// </summary>
		public void Push() {
			this.savedFrames.Push(this.frame);
		}

	}

}
