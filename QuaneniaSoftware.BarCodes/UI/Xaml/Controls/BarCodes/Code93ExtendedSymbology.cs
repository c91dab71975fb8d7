using System;
using System.ComponentModel.DataAnnotations;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	/// <summary>
	/// Code 93 full ASCII: every character from 0 to 127 is encoded as one table symbol or as a
	/// shift symbol followed by a letter or symbol.
	/// </summary>
	public class Code93ExtendedSymbology : Code93Symbology {

		/// <summary>
		/// Gets the name used to display the barcode variation.
		/// </summary>
		/// <value>
		/// The name used to display the barcode variation.
		/// </value>
		public override string DisplayName {
			get { return "Code 93 Extended"; }
		}

		/// <summary>
		/// Preprocesses the character when creating bar data. Allows a derived class to shift 
		/// characters when necessary.
		/// </summary>
		/// <param name="ch">The character.</param>
		/// <returns>The processed <see cref="string"/> value to add to the bar data.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ch")]
		protected override string PreprocessCharacter(char ch) {
			// The table is rebuilt on every call, and this happens twice per character for each
			// update.
			string[] extendedTable = Code39ExtendedSymbology.CreateExtendedCharacterTable();
			string result = extendedTable[ch];
			// Two-character entries are shift pairs. Their leading '$', '%', '/' or '+' is
			// replaced by the dedicated shift character, so the pair encodes as a shift and not as
			// the literal punctuation that Code 39 Extended uses.
			if (result.Length == 2) {
				if (result.StartsWith("$", StringComparison.Ordinal))
					result = ShiftDollarSignChar.ToString() + result[1];
				else if (result.StartsWith("%", StringComparison.Ordinal))
					result = ShiftPercentageChar.ToString() + result[1];
				else if (result.StartsWith("/", StringComparison.Ordinal))
					result = ShiftSlashChar.ToString() + result[1];
				else if (result.StartsWith("+", StringComparison.Ordinal))
					result = ShiftPlusChar.ToString() + result[1];
			}
			return result;
		}

		/// <summary>
		/// Validates whether the specified value can be encoded properly.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns>
		/// <c>null</c> if the value is valid; otherwise, an error message <see cref="ValidationResult"/>.
		/// </returns>
		public override ValidationResult ValidateValue(string value) {
			// Only ASCII is allowed, because PreprocessCharacter indexes a table of 128 entries
			// with the character code.
			if (value == null)
				return null;
			foreach (char ch in value)
				if (ch >= 128)
					return new ValidationResult(string.Format(System.Globalization.CultureInfo.CurrentCulture, "The value '{0}' cannot be used with Code 93 Extended because the character '{1}' is not able to be encoded by this symbology.", value, ch));
			return null;
		}

	}
}
