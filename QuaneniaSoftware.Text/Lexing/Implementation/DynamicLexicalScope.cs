namespace QuaneniaSoftware.Text.Lexing.Implementation {

	/// <summary>
	/// Represents a scope of a <see cref="DynamicLexicalState"/>: the state is entered where the start pattern group
	/// matches and left where the end pattern group matches.
	/// </summary>
	public class DynamicLexicalScope {

		/// <summary>
		/// Initializes a new instance of the <see cref="DynamicLexicalScope"/> class.
		/// </summary>
		public DynamicLexicalScope() {
			this.IsAncestorEndScopeCheckEnabled = true;
		}

		/// <summary>
		/// Gets or sets the pattern group whose match ends the scope; the match is a token of the scope's state.
		/// </summary>
		/// <value>The end <see cref="DynamicLexicalPatternGroup"/>.</value>
		public DynamicLexicalPatternGroup EndLexicalPatternGroup { get; set; }

		/// <summary>
		/// Gets or sets whether, inside the scope, the end patterns of the enclosing scopes are checked too, so that
		/// one of them ends this scope and the ones between.
		/// </summary>
		/// <value><c>true</c> (the default) to check the enclosing scopes' ends; otherwise, <c>false</c>.</value>
		public bool IsAncestorEndScopeCheckEnabled { get; set; }

		/// <summary>
		/// Gets or sets the pattern group whose match starts the scope; the match is a token of the state it is found
		/// in, and the scope's state follows it.
		/// </summary>
		/// <value>The start <see cref="DynamicLexicalPatternGroup"/>.</value>
		public DynamicLexicalPatternGroup StartLexicalPatternGroup { get; set; }

	}

}
