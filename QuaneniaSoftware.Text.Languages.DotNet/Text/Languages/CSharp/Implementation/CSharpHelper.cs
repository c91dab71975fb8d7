using System;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {
	/// <summary>
	/// Provides helper methods for the C# language.
	/// </summary>
	internal static class CSharpHelper {

		/// <summary>
		/// Returns the resolved native type for the specified keyword.
		/// </summary>
		/// <param name="keyword">The keyword.</param>
		/// <returns>The full name of the type the keyword stands for; or <c>null</c> if it is no native type keyword.</returns>
		public static string GetResolvedNativeType(string keyword) {
			// C# keywords are case-sensitive, so "Int" is no keyword
			switch (keyword) {
				case "bool":
					return "System.Boolean";
				case "byte":
					return "System.Byte";
				case "char":
					return "System.Char";
				case "decimal":
					return "System.Decimal";
				case "double":
					return "System.Double";
				case "float":
					return "System.Single";
				case "int":
					return "System.Int32";
				case "long":
					return "System.Int64";
				case "object":
					return "System.Object";
				case "sbyte":
					return "System.SByte";
				case "short":
					return "System.Int16";
				case "string":
					return "System.String";
				case "uint":
					return "System.UInt32";
				case "ulong":
					return "System.UInt64";
				case "ushort":
					return "System.UInt16";
				default:
					return null;
			}
		}

		/// <summary>
		/// Returns whether the token is a literal: a number, character or string, or one of <c>true</c>, <c>false</c> and <c>null</c>.
		/// </summary>
		/// <param name="tokenId">The token id.</param>
		/// <returns><c>true</c> if the token is a literal; otherwise, <c>false</c>.</returns>
		public static bool IsLiteral(int tokenId) {
			switch (tokenId) {
				case CSharpTokenId.NumberLiteralDecimal:
				case CSharpTokenId.NumberLiteralHex:
				case CSharpTokenId.NumberLiteralReal:
				case CSharpTokenId.CharacterLiteral:
				case CSharpTokenId.StringLiteral:
				case CSharpTokenId.VerbatimStringLiteral:
				case CSharpTokenId.True:
				case CSharpTokenId.False:
				case CSharpTokenId.Null:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Lists the token ids of the keywords that <see cref="GetResolvedNativeType"/> maps, so the two should change together.
		/// </summary>
		/// <param name="tokenId">The token id.</param>
		/// <returns><c>true</c> if the token is a native type keyword; otherwise, <c>false</c>.</returns>
		public static bool IsNativeType(int tokenId) {
			switch (tokenId) {
				case CSharpTokenId.Bool:
				case CSharpTokenId.Byte:
				case CSharpTokenId.Char:
				case CSharpTokenId.Decimal:
				case CSharpTokenId.Double:
				case CSharpTokenId.Float:
				case CSharpTokenId.Int:
				case CSharpTokenId.Long:
				case CSharpTokenId.Object:
				case CSharpTokenId.SByte:
				case CSharpTokenId.Short:
				case CSharpTokenId.String:
				case CSharpTokenId.UInt:
				case CSharpTokenId.ULong:
				case CSharpTokenId.UShort:
					return true;
			}
			return false;
		}
	}
}
