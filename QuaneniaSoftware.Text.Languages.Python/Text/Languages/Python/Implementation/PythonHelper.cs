using System;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {
	/// <summary>
	/// Provides helper functionality related to Python.
	/// </summary>
	internal static class PythonHelper {

		public const string 
			All = "__all__",
			Init = "__init__",
			InitModuleFileName = "__init__.py";

		/// <summary>
		/// Returns a flag indicating if a token ID represents a literal.
		/// </summary>
		/// <param name="tokenId">The token ID.</param>
		/// <returns>
		/// <see langword="true"/> if the token ID represents a literal; otherwise, <see langword="false"/>.
		/// </returns>
		public static bool IsLiteral(int tokenId) {
			// Covers every string, bytes and numeric token kind. Keyword constants such as True or
			// None are not counted as literals.
			switch (tokenId) {
				case PythonTokenId.LiteralDoubleQuoteString:
				case PythonTokenId.LiteralDoubleQuoteLongString:
				case PythonTokenId.LiteralSingleQuoteLongString:
				case PythonTokenId.LiteralSingleQuoteString:
				case PythonTokenId.LiteralBytes:
				case PythonTokenId.LiteralBinaryInteger:
				case PythonTokenId.LiteralDecimalInteger:
				case PythonTokenId.LiteralReal:
				case PythonTokenId.LiteralHexadecimalInteger:
				case PythonTokenId.LiteralImaginary:
				case PythonTokenId.LiteralOctalInteger:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns a flag indicating whether the specified name should be considered public.
		/// </summary>
		/// <param name="name">The name to check.</param>
		/// <returns>
		/// <see langword="true"/> if the name is public; otherwise, <see langword="false"/>.
		/// </returns>
		public static bool IsPublic(string name) {
			// Null is never public. Any name with a leading underscore, including "__init__" and
			// "__all__", is treated as non-public.
			return (name != null) && (!name.StartsWith("_", StringComparison.Ordinal));
		}

	}
}
