namespace QuaneniaSoftware.Text.Lexing {

	using System;

	/// <summary>
	/// Specifies flags that a <see cref="IMergableToken"/> can carry.
	/// </summary>
	[Flags]
	public enum MergableLexerFlags {

		/// <summary>
		/// No flags.
		/// </summary>
		None = 0x0,

		/// <summary>
		/// The token was made by the root lexer of a merged lexer tree, so the parser of the root language analyses it.
		/// Tokens of a merged child language lack this flag.
		/// </summary>
		ContinueParserAnalysis = 0x1,

	}

}
