/*
 * Shows the decimal and hexadecimal values of an integer literal inside an IntelliPrompt HTML
 * snippet. The constructor reads the last identifier of the resolved type's qualified name and
 * stores the matching CLR integer type, one of six from Int16 to UInt64. AppendInitializer then
 * parses the literal's text as that type, either as a hex or a decimal literal. It appends the
 * value with digit grouping and a gray, zero-padded hex form. If the type is not one of the six,
 * or parsing fails, nothing is appended.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using System.Globalization;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation.ContentProviders {

	/// <summary>
	/// Represents a content provider for a literal for the C# language.
	/// </summary>
	internal class CSharpLiteralContentProvider : CSharpTypeContentProvider {

		// Members
		private LiteralExpression expression;
		/// <summary>
		/// Stays null unless the constructor matched one of the six integer type names, and
		/// AppendInitializer then appends nothing.
		/// </summary>
		private Type type;

/// <summary>
/// Initializes a new instance of the <see cref="CSharpLiteralContentProvider"/> class.
/// </summary>
/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> where the specified <paramref name="result"/> was resolved from.</param>
/// <param name="expression">The <see cref="LiteralExpression"/> producing this content provider.</param>
/// <param name="result">The <see cref="ITypeResolverResult"/> whose details will be presented by this content provider.</param>
/// <param name="includeImage">A value indicating whether to include an image for the content.</param>
public CSharpLiteralContentProvider(IProjectAssembly projectAssembly, LiteralExpression expression, ITypeResolverResult result, bool includeImage) : base(projectAssembly, result, includeImage) {

			// Validate parameters
			if (expression == null)
				throw new ArgumentNullException("expression");

			// Saved for AppendInitializer, which reads its StringValue and Kind.
			this.expression = expression;

			// Store the type
			if ((result.Type != null) && (result.Type.QualifiedName != null) && (result.Type.QualifiedName.Identifiers.Count > 0)) {
				// Only the last identifier is compared, so "System.Int32" matches as "Int32";
				// other types such as Byte or Decimal leave type null.
				switch (result.Type.QualifiedName.Identifiers[result.Type.QualifiedName.Identifiers.Count - 1].Text) {
					case "Int16":
						type = typeof(Int16);
						break;
					case "Int32":
						type = typeof(Int32);
						break;
					case "Int64":
						type = typeof(Int64);
						break;
					case "UInt16":
						type = typeof(UInt16);
						break;
					case "UInt32":
						type = typeof(UInt32);
						break;
					case "UInt64":
						type = typeof(UInt64);
						break;
				}
			}
		}

		/// <summary>
		/// Both values are set together by each successful branch, so either both are appended or
		/// neither is.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected override void AppendInitializer(StringBuilder htmlSnippet) {
			string format = null;
			string combined = null;
			string value;

			value = expression.StringValue;
			if (!string.IsNullOrEmpty(value)) {
				switch (expression.Kind) {
					case LiteralExpressionKind.HexInteger:
						// The first two characters are dropped, so "0x1F" becomes "1F"; a string
						// of two characters or fewer is skipped.
						if (value.Length > 2) {
							value = value.Substring(2);
							try {
								int intValue;
								uint uintValue;
								long longValue;
								ulong ulongValue;
								short shortValue;
								ushort ushortValue;

								if (type == typeof(int)) {
									// Base-16 conversion reads the digits as the type's bit
									// pattern, so "FFFFFFFF" for int yields -1, giving "-1" and
									// "FFFFFFFF".
									intValue = Convert.ToInt32(value, 16);
									format = intValue.ToString("N0", CultureInfo.InvariantCulture);
									combined = intValue.ToString("X8", CultureInfo.InvariantCulture);
								}
								else if (type == typeof(uint)) {
									uintValue = Convert.ToUInt32(value, 16);
									format = uintValue.ToString("N0", CultureInfo.InvariantCulture);
									combined = uintValue.ToString("X8", CultureInfo.InvariantCulture);
								}
								else if (type == typeof(long)) {
									longValue = Convert.ToInt64(value, 16);
									format = longValue.ToString("N0", CultureInfo.InvariantCulture);
									combined = longValue.ToString("X16", CultureInfo.InvariantCulture);
								}
								else if (type == typeof(ulong)) {
									ulongValue = Convert.ToUInt64(value, 16);
									format = ulongValue.ToString("N0", CultureInfo.InvariantCulture);
									combined = ulongValue.ToString("X16", CultureInfo.InvariantCulture);
								}
								else if (type == typeof(short)) {
									shortValue = Convert.ToInt16(value, 16);
									format = shortValue.ToString("N0", CultureInfo.InvariantCulture);
									combined = shortValue.ToString("X4", CultureInfo.InvariantCulture);
								}
								else if (type == typeof(ushort)) {
									ushortValue = Convert.ToUInt16(value, 16);
									format = ushortValue.ToString("N0", CultureInfo.InvariantCulture);
									combined = ushortValue.ToString("X4", CultureInfo.InvariantCulture);
								}
							}
							catch (ArgumentException) { }
							catch (FormatException) { }
							catch (OverflowException) { }
						}
						break;
					case LiteralExpressionKind.Integer:
						// The loop removes trailing U and L characters in any case or order, so
						// "42UL" and "42lu" both become "42".
						while ((value.EndsWith("U", StringComparison.OrdinalIgnoreCase)) || (value.EndsWith("L", StringComparison.OrdinalIgnoreCase)))
							value = value.Substring(0, value.Length - 1);
						// A value made only of suffix characters is empty after stripping and is
						// skipped.
						if (!string.IsNullOrEmpty(value)) {
							int intValue;
							uint uintValue;
							long longValue;
							ulong ulongValue;
							short shortValue;
							ushort ushortValue;

							if (type == typeof(int)) {
								// If the number is out of range for the type, such as "40000" for
								// short, TryParse returns false and nothing is appended.
								if (int.TryParse(value, out intValue)) {
									// N0 groups digits with invariant commas and X8 pads to the
									// type's width, so 1000 gives "1,000" and "000003E8".
									format = intValue.ToString("N0", CultureInfo.InvariantCulture);
									combined = intValue.ToString("X8", CultureInfo.InvariantCulture);
								}
							}
							else if (type == typeof(uint)) {
								if (uint.TryParse(value, out uintValue)) {
									format = uintValue.ToString("N0", CultureInfo.InvariantCulture);
									combined = uintValue.ToString("X8", CultureInfo.InvariantCulture);
								}
							}
							else if (type == typeof(long)) {
								if (long.TryParse(value, out longValue)) {
									format = longValue.ToString("N0", CultureInfo.InvariantCulture);
									combined = longValue.ToString("X16", CultureInfo.InvariantCulture);
								}
							}
							else if (type == typeof(ulong)) {
								if (ulong.TryParse(value, out ulongValue)) {
									format = ulongValue.ToString("N0", CultureInfo.InvariantCulture);
									combined = ulongValue.ToString("X16", CultureInfo.InvariantCulture);
								}
							}
							else if (type == typeof(short)) {
								if (short.TryParse(value, out shortValue)) {
									format = shortValue.ToString("N0", CultureInfo.InvariantCulture);
									combined = shortValue.ToString("X4", CultureInfo.InvariantCulture);
								}
							}
							else if (type == typeof(ushort)) {
								if (ushort.TryParse(value, out ushortValue)) {
									format = ushortValue.ToString("N0", CultureInfo.InvariantCulture);
									combined = ushortValue.ToString("X4", CultureInfo.InvariantCulture);
								}
							}
						}
						break;
				}
			}

			// For 1000 as int, the snippet gets " = 1,000" followed by the gray "(0x000003E8)"
			// span.
			if (!string.IsNullOrEmpty(format)) {
				htmlSnippet.Append(" = ");
				htmlSnippet.Append(format);
			}
			if (!string.IsNullOrEmpty(combined)) {
				htmlSnippet.Append(" <span style=\"color: gray;\">(0x");
				htmlSnippet.Append(combined);
				htmlSnippet.Append(")</span>");
			}
		}
	}

}
