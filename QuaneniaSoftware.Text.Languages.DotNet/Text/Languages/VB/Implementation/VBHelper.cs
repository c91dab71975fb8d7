/*
 * Translates between VB and neutral or CLR terms: modifier names become VB keywords, VB type
 * keywords become fully qualified System type names, and token ids are classified as literals or
 * native types. The methods are stateless and independent, so they need no call order.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// Provides helper methods for the VB language.
	/// </summary>
	internal static class VBHelper {

		/// <summary>
		/// Gets the appropriate VB keyword for a modifier name.
		/// </summary>
		/// <param name="modifier">A modifier name.</param>
		/// <param name="isType">Whether the modifier is attached to a type declaration.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
		internal static string GetKeywordForModifier(string modifier, bool isType) {
			// Matching is case-sensitive, and an unmatched name comes back unchanged. "Abstract"
			// and "Final" depend on isType: "Final" gives "NotInheritable" on a type and
			// "NotOverridable" on a member.
			switch (modifier) {
				case "Assembly":
					return "Friend";
				case "Abstract":
					return (isType ? "MustInherit" : "MustOverride");
				case "Family":
					return "Protected";
				case "Final":
					return (isType ? "NotInheritable" : "NotOverridable");
				case "New":
					return "Shadows";
				case "Override":
					return "Overrides";
				case "Static":
					return "Shared";
				case "Virtual":
					return "Overridable";
			}
			return modifier;
		}

		/// <summary>
		/// Returns the resolved native type for the specified keyword.
		/// </summary>
		/// <param name="keyword">The keyword.</param>
		public static string GetResolvedNativeType(string keyword) {
			// Uppercasing with the invariant culture makes the match case-insensitive, so
			// "integer" and "Integer" both give "System.Int32". A null keyword throws here, and an
			// unknown keyword returns null.
			switch (keyword.ToUpperInvariant()) {
				case "BOOLEAN":
					return "System.Boolean";
				case "BYTE":
					return "System.Byte";
				case "CHAR":
					return "System.Char";
				case "DATE":
					return "System.DateTime";
				case "DECIMAL":
					return "System.Decimal";
				case "DOUBLE":
					return "System.Double";
				case "SHORT":
					return "System.Int16";
				case "INTEGER":
					return "System.Int32";
				case "LONG":
					return "System.Int64";
				case "OBJECT":
					return "System.Object";
				case "SBYTE":
					return "System.SByte";
				case "SINGLE":
					return "System.Single";
				case "STRING":
					return "System.String";
				case "USHORT":
					return "System.UInt16";
				case "UINTEGER":
					return "System.UInt32";
				case "ULONG":
					return "System.UInt64";
				default:
					return null;
			}
		}

		/// <summary>
		/// True only for the eight listed literal token ids; any other id returns false.
		/// </summary>
		public static bool IsLiteral(int tokenId) {
			switch (tokenId) {
				case VBTokenId.BooleanLiteral:
				case VBTokenId.CharacterLiteral:
				case VBTokenId.DecimalLiteral:
				case VBTokenId.DoubleLiteral:
				case VBTokenId.IntegerLiteral:
				case VBTokenId.LongLiteral:
				case VBTokenId.SingleLiteral:
				case VBTokenId.StringLiteral:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Covers the same sixteen keywords that GetResolvedNativeType resolves, but matches on
		/// token id instead of text.
		/// </summary>
		public static bool IsNativeType(int tokenId) {
			switch (tokenId) {
				case VBTokenId.Byte:
				case VBTokenId.Boolean:
				case VBTokenId.Char:
				case VBTokenId.Date:
				case VBTokenId.Decimal:
				case VBTokenId.Double:
				case VBTokenId.Short:
				case VBTokenId.Integer:
				case VBTokenId.Long:
				case VBTokenId.Object:
				case VBTokenId.SByte:
				case VBTokenId.Single:
				case VBTokenId.String:
				case VBTokenId.UShort:
				case VBTokenId.UInteger:
				case VBTokenId.ULong:
					return true;
			}
			return false;
		}
	}
}
