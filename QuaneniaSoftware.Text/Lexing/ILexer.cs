namespace QuaneniaSoftware.Text.Lexing {

	/// <summary>
	/// Provides the base requirements for a lexer, which splits text into tokens.
	/// </summary>
	public interface ILexer {

		/// <summary>
		/// Gets the key that identifies the lexer.
		/// </summary>
		/// <value>The key that identifies the lexer.</value>
		string Key { get; }

	}

}
