namespace QuaneniaSoftware.Text.Lexing {

	/// <summary>
	/// Provides the base requirements for a token made by an <see cref="IMergableLexer"/>, which knows the
	/// <see cref="ILexicalState"/> it was found in.
	/// </summary>
	public interface IMergableToken : IToken {

		/// <summary>
		/// Returns whether the token has the specified flag.
		/// </summary>
		/// <param name="flag">The flag to check.</param>
		/// <returns><c>true</c> if the token has all bits of <paramref name="flag"/>; otherwise, <c>false</c>.</returns>
		bool HasFlag(MergableLexerFlags flag);

		/// <summary>
		/// Gets the <see cref="ILexicalState"/> in which the token was found.
		/// </summary>
		/// <value>The <see cref="ILexicalState"/> in which the token was found.</value>
		ILexicalState LexicalState { get; }

	}

}
