namespace QuaneniaSoftware.Text.Lexing.Implementation {

	/// <summary>
	/// Specifies how the patterns of a <see cref="DynamicLexicalPatternGroup"/> are read.
	/// </summary>
	public enum DynamicLexicalPatternType {

		/// <summary>
		/// Each pattern is literal text.
		/// </summary>
		Explicit,

		/// <summary>
		/// Each pattern is a regular expression, in which white space is ignored and <c>{Name}</c> names a lexical macro.
		/// </summary>
		RegularExpression,

	}

}
