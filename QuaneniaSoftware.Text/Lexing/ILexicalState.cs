namespace QuaneniaSoftware.Text.Lexing {

	/// <summary>
	/// Provides the base requirements for a lexical state, a context of a lexer with its own token rules.
	/// </summary>
	public interface ILexicalState {

		/// <summary>
		/// Gets the id of the token made for text that no rule of the state matches.
		/// </summary>
		/// <value>The default token id.</value>
		int DefaultTokenId { get; }

		/// <summary>
		/// Gets the key of the token made for text that no rule of the state matches.
		/// </summary>
		/// <value>The default token key.</value>
		string DefaultTokenKey { get; }

		/// <summary>
		/// Gets the id of the lexical state.
		/// </summary>
		/// <value>The id of the lexical state.</value>
		int Id { get; }

		/// <summary>
		/// Gets the key of the lexical state.
		/// </summary>
		/// <value>The key of the lexical state.</value>
		string Key { get; }

		/// <summary>
		/// Gets the lexer that owns the lexical state.
		/// </summary>
		/// <value>The <see cref="IMergableLexer"/> that owns the lexical state.</value>
		IMergableLexer Lexer { get; }

		/// <summary>
		/// Gets the transition into a child language's lexer that lexes the content of this state, if any.
		/// </summary>
		/// <value>The <see cref="ILexicalStateTransition"/>, or <c>null</c>.</value>
		ILexicalStateTransition Transition { get; }

	}

}
