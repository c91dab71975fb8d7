/*
 * Builds the initializer text that IntelliPrompt shows for a VB integer literal: its decimal value
 * with thousands separators, followed by a gray fixed-width hex form. The constructor reduces the
 * resolved type to one of six CLR integer types and stores it in the type field.
 * AppendInitializer, an override of a base hook, then parses the literal's text as that type. If
 * the type was not mapped, or parsing fails, nothing is appended.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using System.Globalization;
using System.Resources;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
namespace QuaneniaSoftware.Text.Languages.VB.Implementation.ContentProviders {
	/// <summary>
	/// Represents an IntelliPrompt content provider that provides rich information a literal.
	/// </summary>
	internal class VBLiteralContentProvider : VBTypeContentProvider {
		
		// Fields
		private LiteralExpression expression;
		/// <summary>
		/// Stays null unless the resolved type's last identifier is one of the six integer names.
		/// Types such as Byte or Decimal therefore leave it null, and AppendInitializer then adds
		/// no text.
		/// </summary>
		private Type type;
		
		/// <summary>
		/// Initializes a new instance of the VBLiteralContentProvider class.
		/// </summary>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> this content provider is bound to.</param>
		/// <param name="expression">The <see cref="LiteralExpression"/> associated with the content provider.</param>
		/// <param name="result">The <see cref="ITypeResolverResult"/> associated with the content provider.</param>
		/// <param name="includeImage">Whether an image should be included when snippets are retrieved.</param>
		public VBLiteralContentProvider(IProjectAssembly projectAssembly, LiteralExpression expression, ITypeResolverResult result, bool includeImage) : base(projectAssembly, result, includeImage) {
			if (expression == null)
				throw new ArgumentNullException("expression");
			this.expression = expression;
			// Only the last identifier of the qualified name is compared, so any type whose simple
			// name is "Int32" maps to Int32, whatever its namespace.
			if (result.Type != null) {
				IQualifiedName qualifiedName = result.Type.QualifiedName;
				if ((qualifiedName != null) && (qualifiedName.Identifiers.Count > 0))
					switch (qualifiedName.Identifiers[qualifiedName.Identifiers.Count - 1].Text) {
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
		/// Appends an initializer after the prefix..
		/// </summary>
		/// <param name="htmlSnippet">The HTML snippet to append the initializer to.</param>
		[SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected override void AppendInitializer(StringBuilder htmlSnippet) {
			// Both stay null unless a parse succeeds. They are appended independently at the end
			// of the method.
			string formattedText = null;
			string originalText = null;
			
			String text = expression.StringValue;
			if (!String.IsNullOrEmpty(text)) {
				switch (expression.Kind) {
					case LiteralExpressionKind.Integer:
						// Strip suffix
						while (
							(text.EndsWith("U", StringComparison.OrdinalIgnoreCase))
							|| (text.EndsWith("I", StringComparison.OrdinalIgnoreCase))
							|| (text.EndsWith("L", StringComparison.OrdinalIgnoreCase))
							|| (text.EndsWith("S", StringComparison.OrdinalIgnoreCase))
						)
							text = text.Substring(0, text.Length - 1);

						if (!String.IsNullOrEmpty(text)) {
							if (type == typeof(int)) {
								int intValue;
								// If the value does not fit the target type, TryParse returns
								// false and no text is produced. For example, with type Int32,
								// "1000" gives "1,000" and "000003E8".
								if (Int32.TryParse(text, out intValue)) {
									formattedText = intValue.ToString("N0", CultureInfo.InvariantCulture);
									// The X8, X16 and X4 formats pad to the full width of the
									// type. A negative value shows its two's-complement bits.
									originalText = intValue.ToString("X8", CultureInfo.InvariantCulture);
								}
							}
							else if (type == typeof(uint)) {
								uint uintValue;
								if (UInt32.TryParse(text, out uintValue)) {
									formattedText = uintValue.ToString("N0", CultureInfo.InvariantCulture);
									originalText = uintValue.ToString("X8", CultureInfo.InvariantCulture);
								}
							}
							else if (type == typeof(long)) {
								long longValue;
								if (Int64.TryParse(text, out longValue)) {
									formattedText = longValue.ToString("N0", CultureInfo.InvariantCulture);
									originalText = longValue.ToString("X16", CultureInfo.InvariantCulture);
								}
							}
							else if (type == typeof(ulong)) {
								ulong ulongValue;
								if (UInt64.TryParse(text, out ulongValue)) {
									formattedText = ulongValue.ToString("N0", CultureInfo.InvariantCulture);
									originalText = ulongValue.ToString("X16", CultureInfo.InvariantCulture);
								}
							}
							else if (type == typeof(short)) {
								short shortValue;
								if (Int16.TryParse(text, out shortValue)) {
									formattedText = shortValue.ToString("N0", CultureInfo.InvariantCulture);
									originalText = shortValue.ToString("X4", CultureInfo.InvariantCulture);
								}
							}
							else if (type == typeof(ushort)) {
								ushort ushortValue;
								if (UInt16.TryParse(text, out ushortValue)) {
									formattedText = ushortValue.ToString("N0", CultureInfo.InvariantCulture);
									originalText = ushortValue.ToString("X4", CultureInfo.InvariantCulture);
								}
							}
						}
						break;

					case LiteralExpressionKind.HexInteger:
						// Drops the two-character hex prefix. The length check keeps a bare prefix
						// from producing an empty string to convert.
						if (text.Length > 2) {
							text = text.Substring(2);
							try {
								if (type == typeof(int)) {
									// Convert with base 16 reads a full-width value as two's
									// complement. For example, "FFFFFFFF" with type Int32 gives
									// -1, shown as "-1" and "FFFFFFFF". Likewise "FF" gives "255"
									// and "000000FF".
									Int32 intValue = Convert.ToInt32(text, 16);
									formattedText = intValue.ToString("N0", CultureInfo.InvariantCulture);
									originalText = intValue.ToString("X8", CultureInfo.InvariantCulture);
								}
								else if (type == typeof(uint)) {
									UInt32 uintValue = Convert.ToUInt32(text, 16);
									formattedText = uintValue.ToString("N0", CultureInfo.InvariantCulture);
									originalText = uintValue.ToString("X8", CultureInfo.InvariantCulture);
								}
								else if (type == typeof(long)) {
									Int64 longValue = Convert.ToInt64(text, 16);
									formattedText = longValue.ToString("N0", CultureInfo.InvariantCulture);
									originalText = longValue.ToString("X16", CultureInfo.InvariantCulture);
								}
								else if (type == typeof(ulong)) {
									UInt64 ulongValue = Convert.ToUInt64(text, 16);
									formattedText = ulongValue.ToString("N0", CultureInfo.InvariantCulture);
									originalText = ulongValue.ToString("X16", CultureInfo.InvariantCulture);
								}
								else if (type == typeof(short)) {
									Int16 shortValue = Convert.ToInt16(text, 16);
									formattedText = shortValue.ToString("N0", CultureInfo.InvariantCulture);
									originalText = shortValue.ToString("X4", CultureInfo.InvariantCulture);
								}
								else if (type == typeof(ushort)) {
									UInt16 ushortValue = Convert.ToUInt16(text, 16);
									formattedText = ushortValue.ToString("N0", CultureInfo.InvariantCulture);
									originalText = ushortValue.ToString("X4", CultureInfo.InvariantCulture);
								}
							}
							catch (ArgumentException) { }
							catch (FormatException) { }
							catch (OverflowException) { }
						}
						break;
				}
			}
			
			// For "&HFF" resolved as Int32, the builder receives " = 255" followed by the gray
			// span holding "000000FF" after the prefix.
			if (!String.IsNullOrEmpty(formattedText)) {				
				htmlSnippet.Append(" = ");

				htmlSnippet.Append(formattedText);
			}
			if (!String.IsNullOrEmpty(originalText)) {				
				// The ampersand is escaped as &amp; so the HTML shows VB's &H hex prefix.
				htmlSnippet.Append(" <span style=\"color: gray;\">(&amp;H");
				htmlSnippet.Append(originalText);
				htmlSnippet.Append(")</span>");
			}
		}
	}
}
