namespace QuaneniaSoftware.Text.Lexing {

	using QuaneniaSoftware.Text.Lexing.Implementation;

	/// <summary>
	/// Holds the result of a <see cref="IMergableLexer.GetNextToken"/> call.
	/// </summary>
	public class MergableLexerResult {

		/// <summary>
		/// Gets the result that indicates that no token matched.
		/// </summary>
		public static readonly MergableLexerResult NoMatch = new MergableLexerResult(MatchType.NoMatch, null);

		/// <summary>
		/// Initializes a new instance of the <see cref="MergableLexerResult"/> class.
		/// </summary>
		/// <param name="matchType">The <see cref="MatchType"/>.</param>
		/// <param name="tokenData">The <see cref="LexicalStateTokenData"/> of the matched token.</param>
		public MergableLexerResult(MatchType matchType, LexicalStateTokenData tokenData) {
			this.MatchType = matchType;
			this.TokenData = tokenData;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MergableLexerResult"/> class for a token that starts a
		/// lexical scope, so the scope's lexical state becomes the current one.
		/// </summary>
		/// <param name="tokenData">The <see cref="LexicalStateTokenData"/> of the scope's start token.</param>
		/// <param name="lexicalScopeState">The <see cref="ILexicalState"/> that the scope enters.</param>
		/// <param name="lexicalScope">The <see cref="DynamicLexicalScope"/> that was started.</param>
		internal MergableLexerResult(LexicalStateTokenData tokenData, ILexicalState lexicalScopeState, DynamicLexicalScope lexicalScope) : this(MatchType.ExactMatch, tokenData) {
			this.LexicalScopeState = lexicalScopeState;
			this.LexicalScope = lexicalScope;
		}

		/// <summary>
		/// Gets the scope that the matched token starts, whose end the coordinator watches for.
		/// </summary>
		/// <value>The started <see cref="DynamicLexicalScope"/>, or <c>null</c>.</value>
		internal DynamicLexicalScope LexicalScope { get; private set; }

		/// <summary>
		/// Gets the lexical state that the started scope enters.
		/// </summary>
		/// <value>The <see cref="ILexicalState"/> of the started scope, or <c>null</c>.</value>
		internal ILexicalState LexicalScopeState { get; private set; }

		/// <summary>
		/// Gets how the token matched.
		/// </summary>
		/// <value>The <see cref="MatchType"/>.</value>
		public MatchType MatchType { get; private set; }

		/// <summary>
		/// Gets the data of the matched token.
		/// </summary>
		/// <value>The <see cref="LexicalStateTokenData"/>, or <c>null</c> when nothing matched.</value>
		public LexicalStateTokenData TokenData { get; private set; }

	}

}
