using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the kind of a literal expression.
	/// </summary>
	public enum LiteralExpressionKind {
		/// <summary>
		/// The null value.
		/// </summary>
		Null,

		/// <summary>
		/// The boolean false value.
		/// </summary>
		BooleanFalse,

		/// <summary>
		/// The boolean true value.
		/// </summary>
		BooleanTrue,

		/// <summary>
		/// The character value.
		/// </summary>
		Character,

		/// <summary>
		/// The string value.
		/// </summary>
		String,

		/// <summary>
		/// A decimal integer literal.
		/// </summary>
		Integer,

		/// <summary>
		/// A hexadecimal integer literal.
		/// </summary>
		HexInteger,

		/// <summary>
		/// The real value.
		/// </summary>
		Real,
	}
}
