namespace QuaneniaSoftware.Text.Lexing {

	/// <summary>
	/// Provides the base requirements for a lexical state transition: the content of a parent lexer's lexical state
	/// is lexed by the lexer of a child language until the parent state ends.
	/// </summary>
	public interface ILexicalStateTransition {

		/// <summary>
		/// Gets the parent lexer's lexical state whose content the child lexer lexes.
		/// </summary>
		/// <value>The parent <see cref="ILexicalState"/>.</value>
		ILexicalState LexicalState { get; }

		/// <summary>
		/// Gets the child language's lexer.
		/// </summary>
		/// <value>The child <see cref="IMergableLexer"/>.</value>
		IMergableLexer TransitionLexer { get; }

	}

}
