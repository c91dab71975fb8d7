namespace QuaneniaSoftware.Text.Lexing {

	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Lexing.Implementation;

	/// <summary>
	/// Provides the base requirements for a lexer that a <see cref="MergableLexerCoordinator"/> drives one token at a
	/// time, and that can be merged with the lexers of other languages.
	/// </summary>
	public interface IMergableLexer : ILexer {

		/// <summary>
		/// Gets the lexical state in which lexing starts.
		/// </summary>
		/// <value>The default <see cref="ILexicalState"/>.</value>
		ILexicalState DefaultLexicalState { get; }

		/// <summary>
		/// Returns all lexical state transitions (into the lexers of child languages) that the lexer can make.
		/// </summary>
		/// <returns>The lexical state transitions of the lexer.</returns>
		IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions();

		/// <summary>
		/// Reads the next token at the reader's offset in the specified lexical state.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/> to read from. On a match it is left after the token;
		/// otherwise it is left where it was.</param>
		/// <param name="lexicalState">The current <see cref="ILexicalState"/>.</param>
		/// <returns>A <see cref="MergableLexerResult"/>; <see cref="MergableLexerResult.NoMatch"/> when no token matched.</returns>
		MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState);

		/// <summary>
		/// Gets the provider of the token ids and keys of the lexer.
		/// </summary>
		/// <value>The <see cref="TokenIdProviderBase"/> of the lexer, if any.</value>
		TokenIdProviderBase TokenIdProvider { get; }

	}

}
