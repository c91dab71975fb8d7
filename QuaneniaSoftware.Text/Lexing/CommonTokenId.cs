namespace QuaneniaSoftware.Text.Lexing {

	/// <summary>
	/// Lists the token ids that every lexer shares.
	/// </summary>
	public static class CommonTokenId {

		/// <summary>
		/// The id of a token for text that a programmatic lexer does not match in its lexical state.
		/// </summary>
		public const int Error = -2;

	}

}
