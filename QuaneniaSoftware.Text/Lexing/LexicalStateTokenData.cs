namespace QuaneniaSoftware.Text.Lexing {

	using System;
	using QuaneniaSoftware.Text.Lexing.Implementation;

	/// <summary>
	/// Holds the id and key of a token together with the <see cref="ILexicalState"/> in which it was found.
	/// </summary>
	public class LexicalStateTokenData {

		private string tokenKey;
		private bool isTokenKeyResolved;

		/// <summary>
		/// Initializes a new instance of the <see cref="LexicalStateTokenData"/> class, whose token key comes from the
		/// token id provider of the state's lexer.
		/// </summary>
		/// <param name="lexicalState">The <see cref="ILexicalState"/> in which the token was found.</param>
		/// <param name="tokenId">The token id.</param>
		public LexicalStateTokenData(ILexicalState lexicalState, int tokenId) {
			if (lexicalState == null)
				throw new ArgumentNullException("lexicalState");

			this.LexicalState = lexicalState;
			this.TokenId = tokenId;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LexicalStateTokenData"/> class with an explicit token key.
		/// </summary>
		/// <param name="lexicalState">The <see cref="ILexicalState"/> in which the token was found.</param>
		/// <param name="tokenId">The token id.</param>
		/// <param name="tokenKey">The token key.</param>
		public LexicalStateTokenData(ILexicalState lexicalState, int tokenId, string tokenKey) : this(lexicalState, tokenId) {
			this.tokenKey = tokenKey;
			this.isTokenKeyResolved = true;
		}

		/// <summary>
		/// Gets the <see cref="ILexicalState"/> in which the token was found.
		/// </summary>
		/// <value>The <see cref="ILexicalState"/> in which the token was found.</value>
		public ILexicalState LexicalState { get; private set; }

		/// <summary>
		/// Gets the token id.
		/// </summary>
		/// <value>The token id.</value>
		public int TokenId { get; private set; }

		/// <summary>
		/// Gets the token key.
		/// </summary>
		/// <value>The token key, or <c>null</c> when neither given nor known to the lexer's token id provider.</value>
		public string TokenKey {
			get {
				if (!this.isTokenKeyResolved) {
					// The key is looked up once; the providers find it by reflection.
					IMergableLexer lexer = this.LexicalState.Lexer;
					TokenIdProviderBase provider = (lexer != null ? lexer.TokenIdProvider : null);
					this.tokenKey = (provider != null ? provider.GetKey(this.TokenId) : null);
					this.isTokenKeyResolved = true;
				}
				return this.tokenKey;
			}
		}

	}

}
