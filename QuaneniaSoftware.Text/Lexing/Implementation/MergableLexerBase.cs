namespace QuaneniaSoftware.Text.Lexing.Implementation {

	using System.Collections.Generic;

	/// <summary>
	/// Provides the base class for an <see cref="IMergableLexer"/>.
	/// </summary>
	public abstract class MergableLexerBase : IMergableLexer {

		/// <summary>
		/// Gets the lexical state in which lexing starts.
		/// </summary>
		/// <value>The default <see cref="ILexicalState"/>.</value>
		public ILexicalState DefaultLexicalState {
			get { return this.DefaultLexicalStateCore; }
		}

		/// <summary>
		/// Gets or sets the lexical state in which lexing starts.
		/// </summary>
		/// <value>The default <see cref="ILexicalState"/>.</value>
		protected ILexicalState DefaultLexicalStateCore { get; set; }

		/// <summary>
		/// Returns all lexical state transitions (into the lexers of child languages) that the lexer can make.
		/// </summary>
		/// <returns>The lexical state transitions of the lexer.</returns>
		public abstract IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions();

		/// <summary>
		/// Reads the next token at the reader's offset in the specified lexical state.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/> to read from. On a match it is left after the token;
		/// otherwise it is left where it was.</param>
		/// <param name="lexicalState">The current <see cref="ILexicalState"/>.</param>
		/// <returns>A <see cref="MergableLexerResult"/>; <see cref="MergableLexerResult.NoMatch"/> when no token matched.</returns>
		public abstract MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState);

		/// <summary>
		/// Gets the key that identifies the lexer.
		/// </summary>
		/// <value>The key that identifies the lexer.</value>
		public string Key {
			get { return this.KeyCore; }
		}

		/// <summary>
		/// Gets or sets the key that identifies the lexer.
		/// </summary>
		/// <value>The key that identifies the lexer.</value>
		protected string KeyCore { get; set; }

		/// <summary>
		/// Gets or sets the provider of the lexical state ids of the lexer.
		/// </summary>
		/// <value>The <see cref="LexicalStateIdProviderBase"/> of the lexer, if any.</value>
		protected LexicalStateIdProviderBase LexicalStateIdProviderCore { get; set; }

		/// <summary>
		/// Gets the provider of the token ids and keys of the lexer.
		/// </summary>
		/// <value>The <see cref="TokenIdProviderBase"/> of the lexer, if any.</value>
		public TokenIdProviderBase TokenIdProvider {
			get { return this.TokenIdProviderCore; }
		}

		/// <summary>
		/// Gets or sets the provider of the token ids and keys of the lexer.
		/// </summary>
		/// <value>The <see cref="TokenIdProviderBase"/> of the lexer, if any.</value>
		protected TokenIdProviderBase TokenIdProviderCore { get; set; }

	}

}
