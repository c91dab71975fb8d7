namespace QuaneniaSoftware.Text.Lexing {

	/// <summary>
	/// Specifies how a lexer matched the text at a reader's offset.
	/// </summary>
	public enum MatchType {

		/// <summary>
		/// No token matched.
		/// </summary>
		NoMatch,

		/// <summary>
		/// A token matched.
		/// </summary>
		ExactMatch,

	}

}
