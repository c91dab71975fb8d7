using System.Resources;

namespace QuaneniaSoftware.Products.Text.Addons.JavaScript {
	/// <summary>
	/// Represents an enumeration of resource names.
	/// </summary>
	public enum SRName {
		/// <summary>
		/// 'Document End'
		/// </summary>
		JavaScriptDocumentEndErrorAlias,
		/// <summary>
		/// 'a JavaScript expression'
		/// </summary>
		JavaScriptExpressionErrorAlias,
		/// <summary>
		/// 'an expression or var statement for the core of a for statement'
		/// </summary>
		JavaScriptForStatementCoreErrorAlias,
		/// <summary>
		/// 'an expression or var statement as the initializer of a for statement'
		/// </summary>
		JavaScriptForStatementInitializerErrorAlias,
		/// <summary>
		/// 'an identifier'
		/// </summary>
		JavaScriptIdentifierErrorAlias,
		/// <summary>
		/// 'a keyword'
		/// </summary>
		JavaScriptKeywordErrorAlias,
		/// <summary>
		/// 'a decimal integer literal'
		/// </summary>
		JavaScriptLiteralDecimalIntegerErrorAlias,
		/// <summary>
		/// 'a double-quote string literal'
		/// </summary>
		JavaScriptLiteralDoubleQuoteStringErrorAlias,
		/// <summary>
		/// 'a hexadecimal integer literal'
		/// </summary>
		JavaScriptLiteralHexadecimalIntegerErrorAlias,
		/// <summary>
		/// 'a real literal'
		/// </summary>
		JavaScriptLiteralRealErrorAlias,
		/// <summary>
		/// 'a regular expression literal'
		/// </summary>
		JavaScriptLiteralRegularExpressionErrorAlias,
		/// <summary>
		/// 'a single-quote string literal'
		/// </summary>
		JavaScriptLiteralSingleQuoteStringErrorAlias,
		/// <summary>
		/// 'a JavaScript operator'
		/// </summary>
		JavaScriptOperatorErrorAlias,
		/// <summary>
		/// 'a property name'
		/// </summary>
		JavaScriptPropertyNameErrorAlias,
		/// <summary>
		/// 'a JavaScript punctuation mark'
		/// </summary>
		JavaScriptPunctuationErrorAlias,
		/// <summary>
		/// 'a statement'
		/// </summary>
		JavaScriptStatementErrorAlias,
		/// <summary>
		/// 'Invalid assignment expression target'
		/// </summary>
		JavaScriptParseErrorInvalidAssignmentExpressionTarget,
		/// <summary>
		/// 'Invalid 'for-in' element expression'
		/// </summary>
		JavaScriptParseErrorInvalidForInElementExpression,
	}
}
