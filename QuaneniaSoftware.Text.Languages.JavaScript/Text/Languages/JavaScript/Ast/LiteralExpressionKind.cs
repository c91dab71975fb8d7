using System;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Ast {
	/// <summary>
	/// Represents a literal expression kind.
	/// </summary>
	public enum LiteralExpressionKind {
		/// <summary>
		/// None.
		/// </summary>
		None = 0,
		/// <summary>
		/// Null.
		/// </summary>
		Null,
		/// <summary>
		/// Boolean.
		/// </summary>
		Boolean,
		/// <summary>
		/// DecimalInteger.
		/// </summary>
		DecimalInteger,
		/// <summary>
		/// HexadecimalInteger.
		/// </summary>
		HexadecimalInteger,
		/// <summary>
		/// Real.
		/// </summary>
		Real,
		/// <summary>
		/// SingleQuoteString.
		/// </summary>
		SingleQuoteString,
		/// <summary>
		/// DoubleQuoteString.
		/// </summary>
		DoubleQuoteString,
		/// <summary>
		/// RegularExpression.
		/// </summary>
		RegularExpression,
	}
}
