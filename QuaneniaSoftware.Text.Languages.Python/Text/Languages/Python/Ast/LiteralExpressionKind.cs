namespace QuaneniaSoftware.Text.Languages.Python.Ast {

	/// <summary>
	/// Specifies kinds of literal expressions.
	/// </summary>
	public enum LiteralExpressionKind : int {

		/// <summary>
		/// No expression kind specified.
		/// </summary>
		None = 0,

		/// <summary>
		/// A literal binary decimal.
		/// </summary>
		BinaryInteger = 1,
		
		/// <summary>
		/// A literal whose declared type is bytes.
		/// </summary>
		Bytes = 2,

		/// <summary>
		/// An expression that results in concatenated strings.
		/// </summary>
		ConcatenatedString = 3,

		/// <summary>
		/// A literal decimal.
		/// </summary>
		DecimalInteger = 4,
		
		/// <summary>
		/// A double quote-based long string.
		/// </summary>
		DoubleQuoteLongString = 5,
		
		/// <summary>
		/// A double quote-based string.
		/// </summary>
		DoubleQuoteString = 6,

		/// <summary>
		/// A literal hexadecimal.
		/// </summary>
		HexadecimalInteger = 7,

		/// <summary>
		/// A literal imaginary.
		/// </summary>
		Imaginary = 8,

		/// <summary>
		/// A literal octal.
		/// </summary>
		OctalInteger = 9,

		/// <summary>
		/// A literal real.
		/// </summary>
		Real = 10,

		/// <summary>
		/// A single quote-based long string.
		/// </summary>
		SingleQuoteLongString = 11,
		
		/// <summary>
		/// A single quote-based string.
		/// </summary>
		SingleQuoteString = 12
		
	}
}
