using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Products.Text.Addons.Python {

	/// <summary>
	/// Provides enumerated values to use when fetching localized resource strings.
	/// </summary>
	public enum SRName : int {

		/// <summary>
		/// Missing the closing quote for a string literal.
		/// </summary>
		ParseErrorMissingClosingQuote,

		/// <summary>
		/// Missing a method param.
		/// </summary>
		ParseErrorMissingMethodParameter,

		/// <summary>
		/// <see cref="LiteralTokenKind.Dedent"/>
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dedent")]
		PythonDedentErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.DocumentEnd"/>
		/// </summary>
		PythonDocumentEndErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.Expression"/>
		/// </summary>
		PythonExpressionErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.Identifier"/>
		/// </summary>
		PythonIdentifierErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.LiteralBinaryInteger"/>
		/// </summary>
		PythonLiteralBinaryIntegerErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.LiteralBytes"/>
		/// </summary>
		PythonLiteralBytesErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.LiteralDecimalInteger"/>
		/// </summary>
		PythonLiteralDecimalIntegerErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.LiteralDoubleQuoteString"/>
		/// </summary>
		PythonLiteralDoubleQuoteStringErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.LiteralHexadecimalInteger"/>
		/// </summary>
		PythonLiteralHexadecimalIntegerErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.LiteralImaginary"/>
		/// </summary>
		PythonLiteralImaginaryErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.Indent"/>
		/// </summary>
		PythonIndentErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.LiteralOctalInteger"/>
		/// </summary>
		PythonLiteralOctalIntegerErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.LiteralReal"/>
		/// </summary>
		PythonLiteralRealErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.LiteralSingleQuoteString"/>
		/// </summary>
		PythonLiteralSingleQuoteStringErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.Keyword"/>
		/// </summary>
		PythonKeywordErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.Newline"/>
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Newline")]
		PythonNewlineErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.Operator"/>
		/// </summary>
		PythonOperatorErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.Punctuation"/>
		/// </summary>
		PythonPunctuationErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.Statement"/>
		/// </summary>
		PythonStatementErrorAlias,

		/// <summary>
		/// <see cref="LiteralTokenKind.TryStatementEnd"/>
		/// </summary>
		PythonTryStatementEndErrorAlias

	}

}
