using System;
using System.Globalization;
using QuaneniaSoftware.UI.Xaml.Extensions;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	/// <summary>
	/// Represents a part that is static within the definition format and cannot be edited by a user.
	/// </summary>
	internal class LiteralPart : PartBase<String> {

		/// <summary>
		/// Gets a value indicating whether this part requires a bound member.
		/// </summary>
		public override Boolean IsEditable {
			// Literal text is fixed by the format, so it is never user-editable.
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether this part is a literal.
		/// </summary>
		public override Boolean IsLiteral {
			get { return true; }
		}

		/// <summary>
		/// Gets or sets the text.
		/// </summary>
		public String Text { get; set; }

		/// <summary>
		/// Attempts to parses the specified text.
		/// </summary>
		/// <param name="text">The text to parse.</param>
		/// <param name="startOffset">The <see cref="Int32"/> offset at which to begin parsing within the input string.</param>
		/// <param name="culture">The <see cref="CultureInfo"/> to use.</param>
		/// <param name="offset">The <see cref="Int32"/> out value representing where in the input text that this part has
		/// finished its scan, which will be its successful <see cref="Int32"/> parseable length or error offset.</param>
		/// <returns>
		/// <c>true</c> if the text is successfully parsed; otherwise, <c>false</c>.
		/// </returns>
		public override Boolean TryParseText(String text, Int32 startOffset, CultureInfo culture, out Int32 offset) {
			// Validate if text is within this value
			if (text.IsSubstringAt(this.Text, startOffset, StringComparison.OrdinalIgnoreCase)) {
				// On a match, parsing advances past the literal by exactly its length. For
				// example, Text ", " matched at 3 gives offset 5.
				offset = startOffset + this.Text.Length;
			} else {
				// On a mismatch, offset stays at startOffset so the caller sees where the literal
				// was expected.
				offset = startOffset;
				return false;
			}
			return true;
		}

	}
}
