using System.ComponentModel.DataAnnotations;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	/// <summary>
	/// Code 39 full ASCII: characters outside the base set are written as pairs that use the
	/// literal '$', '%', '/' or '+' followed by a letter.
	/// </summary>
	public class Code39ExtendedSymbology : Code39Symbology {

		/// <summary>
		/// Creates the extended character table.  This is used for Code 39 Extended and Code 93 Extended.
		/// </summary>
		/// <returns>An 128x1 <see cref="string"/> array.</returns>
		internal static string[] CreateExtendedCharacterTable() {
			// The array has exactly 128 entries, indexed by character code 0 to 127. Every entry
			// uses only characters from the Code 39 base table, because both extended classes look
			// each symbol up in their encoding tables.
			return new string[] {
								"%U", "$A", "$B", "$C", "$D", "$E", "$F", "$G",
								"$H", "$I", "$J", "$K", "$L", "$M", "$N", "$O",
								"$P", "$Q", "$R", "$S", "$T", "$U", "$V", "$W",
								"$X", "$Y", "$Z", "%A", "%B", "%C", "%D", "%E",
								" ", "/A", "/B", "/C", "/D", "/E", "/F", "/G",
								"/H", "/I", "/J", "/K", "/L", "-", ".", "/O",
								"0", "1", "2", "3", "4", "5", "6", "7",
								"8", "9", "/Z", "%F", "%G", "%H", "%I", "%J",
								"%V", "A", "B", "C", "D", "E", "F", "G",
								"H", "I", "J", "K", "L", "M", "N", "O",
								"P", "Q", "R", "S", "T", "U", "V", "W",
								"X", "Y", "Z", "%K", "%L", "%M", "%N", "%O",
								"%W", "+A", "+B", "+C", "+D", "+E", "+F", "+G",
								"+H", "+I", "+J", "+K", "+L", "+M", "+N", "+O",
								"+P", "+Q", "+R", "+S", "+T", "+U", "+V", "+W",
								"+X", "+Y", "+Z", "%P", "%Q", "%R", "%S", "%T"
							  };
		}

		/// <summary>
		/// Gets the name used to display the barcode variation.
		/// </summary>
		/// <value>
		/// The name used to display the barcode variation.
		/// </value>
		public override string DisplayName {
			get { return "Code 39 Extended"; }
		}

		/// <summary>
		/// Preprocesses the character when creating bar data. Allows a derived class to shift 
		/// characters when necessary.
		/// </summary>
		/// <param name="ch">The character.</param>
		/// <returns>The processed <see cref="string"/> value to add to the bar data.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ch")]
		protected override string PreprocessCharacter(char ch) {
			string[] extendedTable = Code39ExtendedSymbology.CreateExtendedCharacterTable();
			// This would go out of range for codes of 128 and above, so ValidateValue must reject
			// them before bar data is built.
			return extendedTable[ch];
		}

		/// <summary>
		/// Validates whether the specified value can be encoded properly.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns>
		/// <c>null</c> if the value is valid; otherwise, an error message <see cref="ValidationResult"/>.
		/// </returns>
		public override ValidationResult ValidateValue(string value) {
			// Any ASCII character is accepted, because every code from 0 to 127 has a table entry.
			if (value == null)
				return null;
			foreach (char ch in value)
				if (ch >= 128)
					return new ValidationResult(string.Format(System.Globalization.CultureInfo.CurrentCulture, "The value '{0}' cannot be used with Code 39 Extended because the character '{1}' is not able to be encoded by this symbology.", value, ch));
			return null;
		}
	}
}
