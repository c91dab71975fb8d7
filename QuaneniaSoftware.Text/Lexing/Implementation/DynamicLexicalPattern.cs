namespace QuaneniaSoftware.Text.Lexing.Implementation {

	/// <summary>
	/// Represents one pattern of a <see cref="DynamicLexicalPatternGroup"/>.
	/// </summary>
	public class DynamicLexicalPattern {

		/// <summary>
		/// Initializes a new instance of the <see cref="DynamicLexicalPattern"/> class.
		/// </summary>
		/// <param name="pattern">The pattern text, read as the group's <see cref="DynamicLexicalPatternType"/> says.</param>
		public DynamicLexicalPattern(string pattern) {
			this.Pattern = pattern;
		}

		/// <summary>
		/// Gets the pattern text.
		/// </summary>
		/// <value>The pattern text.</value>
		public string Pattern { get; private set; }

	}

}
