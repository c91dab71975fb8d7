namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Text;

	/// <summary>
	/// Represents a EAN-13 symbology.
	/// </summary>
	/// <remarks>
	/// The European Article Number (EAN) barcode symbology is a linear bar code for the identification of articles.  It has its
	/// roots in the Universal Product Code (UPC, also referred to as UPC-A) barcode as a superset.  EAN symbologys typically carry
	/// codes of 13 decimal digits in length.  It is managed by the not-for-profit organization GS1.
	/// <para>
	/// EAN-13 is a 13-digit barcode symbology.  The last digit is a check digit used to verify the integrity of the data.
	/// The EAN barcode system is based on a subset of the GS1 item numbering system allocating numbers to manufacturers for
	/// their products.
	/// </para>
	/// <para>
	/// EAN-13 barcodes consist of an EAN prefix of 3 digits, a company number of 4 digits,  a product number of 5 digits and a
	/// check digit.  The EAN prefix is the prefix for the Global Location Number (GLN) being used to identify locations.  The last
	/// digit is a checksum character used to detect transcription errors as follows:
	/// </para>
	/// <para>
	///   1) Add together all digits in the even positions (2nd, 4th, 6th, etc.)
	/// </para>
	/// <para>
	///   2) Multiply that sum by 3
	/// </para>
	/// <para>
	///   3) Add to that sum all the digits in the odd positions (1st, 3rd, 5th, etc.)
	/// </para>
	/// <para>
	///   4) The check digit is obtained by calculating the final sum modulo 10 can then be subtracted the result from 10
	/// </para>
	/// <para>
	///   5) If the result is more than 9, the check digit becomes 0.
	/// </para>
	/// <para>
	/// While allowing for more manufacturers than UPC, EAN-13 is a superset of UPC-A.  Any valid UPC-A barcodes can be read as an
	/// EAN-13 code by simply appending a preceding 0 (zero) to the number.
	/// </para>
	/// <para>
	/// You should use EAN when you need to track a product. The product lookup property is typically a manufacturer assigned 12 digit
	/// code.  The 13th digit, a checksum, is calculated automatically by this control.
	/// </para>
	/// </remarks>
	public class Ean13Symbology : LinearBarCodeSymbology {

		/// <summary>
		/// Initializes a new instance of the <see cref="Ean13Symbology" /> class.
		/// </summary>
		public Ean13Symbology() {
			// Set initial conditions
			this.Value = "012345678901";
			// The value is drawn in the left quiet zone, where the leading digit sits because it
			// has no bars of its own.
			this.BarHeight = 68;
			this.ValueDisplayStyle = LinearBarCodeValueDisplayStyle.QuietZoneExtensionLeft;
			this.ValueIntrusionOffset = 5;

			// This must be assigned before bar data is built, because every instruction character
			// comes from this dictionary.
			this.Instructions = CreateCharInstructionDictionary();
		}

		/// <summary>
		/// Builds the alternate left-half patterns, indexed by digit. These are used wherever the
		/// parity string shows 'G'.
		/// </summary>
		internal static string[] CreateGTable() {
			var result = new string[10];
			result[0] = "nNaW";
			result[1] = "nAaA";
			result[2] = "aAnA";
			result[3] = "nNdN";
			result[4] = "aWnN";
			result[5] = "nWaN";
			result[6] = "dNnN";
			result[7] = "aNwN";
			result[8] = "wNaN";
			result[9] = "aNnW";
			return result;
		}

		/// <summary>
		/// Each entry has exactly 6 letters, one per left-half digit at positions 1 to 6. The first
		/// digit of the value selects the entry.
		/// </summary>
		private static string[] CreateParityTable() {
			var result = new string[10];
			result[0] = "LLLLLL";
			result[1] = "LLGLGG";
			result[2] = "LLGGLG";
			result[3] = "LLGGGL";
			result[4] = "LGLLGG";
			result[5] = "LGGLLG";
			result[6] = "LGGGLL";
			result[7] = "LGLGLG";
			result[8] = "LGLGGL";
			result[9] = "LGGLGL";
			return result;
		}

		/// <summary>
		/// Gets the display name for the symbology.
		/// </summary>
		/// <value>The display name for the symbology.</value>
		public override string DisplayName {
			get { return "EAN-13"; }
		}

		/// <summary>
		/// Called when a value has changed.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		protected override void OnValueChanged(string oldValue, string newValue) {
			#region EAN-13:
			// L table:   See UpcASymbology.CreateLTable

			// G table:
			// +---+--------+
			// | 0 | 0100111|
			// | 1 | 0110011|
			// | 2 | 0011011|
			// | 3 | 0100001|
			// | 4 | 0011101|
			// | 5 | 0111001|
			// | 6 | 0000101|
			// | 7 | 0010001|
			// | 8 | 0001001|
			// | 9 | 0010111|
			// +---+--------+

			// R table:   See UpcASymbology.CreateRTable

			// Parity table:  GS1 standard combinations of 'L' and 'G' for each leading checksum character
			// +---+--------+
			// | 0 | LLLLLL |
			// | 1 | LLGLGG |
			// | 2 | LLGGLG |
			// | 3 | LLGGGL |
			// | 4 | LGLLGG |
			// | 5 | LGGLLG |
			// | 6 | LGGGLL |
			// | 7 | LGLGLG |
			// | 8 | LGLGGL |
			// | 9 | LGGLGL |
			// +---+--------+
			#endregion

			// Verify new value
			ValidationResult valResult = this.ValidateValue(newValue);
			// Invalid input throws before any state changes.
			if (valResult != null) throw new ArgumentException(valResult.ErrorMessage);
			if (newValue == null) {
				this.DisplayValue = string.Empty;
				this.BarData = string.Empty;
				return;
			}

			// Create strings for all instructions
			string control = GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1).ToString() + GetInstructionChar(LinearBarCodeSymbologyInstruction.White1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1);
			string controlMiddle = GetInstructionChar(LinearBarCodeSymbologyInstruction.White1).ToString() + GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.White1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.White1);

			// Create tables
			var lTable = UpcASymbology.CreateLTable();
			var gTable = CreateGTable();
			var rTable = UpcASymbology.CreateRTable();
			// All four tables are indexed by digit values 0 to 9.
			var parityTable = CreateParityTable();

			// Convert the value to bytes
			var barOutput = new byte[13];
			// Validation guarantees 12 ASCII digits, so each value is 0 to 9.
			for (int index = 0; index < 12; index++)
				barOutput[index] = byte.Parse(newValue[index].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

			// Calculate the checksum
			// EAN is a 13 digit number where the 13th digit is used to verify the code as read by a scanner. It is calculated as follows:
			//   1) Add together all digits in the even positions (2nd, 4th, 6th, etc.)
			//   2) Multiple that sum by 3
			//   3) Add to that sum all digits in the odd digit positions (1st, 3rd, 5th, etc.)
			//   4) The Modulo-10 of this number is then subtracted from 10.  The result is the check sum.
			//   5) Verify that the checksum is not 10 (in that case, set it to 0)
			int checksum = 0;

			// Calculate odd positions
			for (int index = 1; index < 12; index += 2) checksum += barOutput[index];

			// Multiple checksum by 3
			checksum *= 3;

			// Add even positions (except for the last one)
			for (int index = 0; index < 12; index += 2) checksum += barOutput[index];

			// Calculate Modulo-10 and subtract from 10
			checksum %= 10;
			// Here the weight of 3 falls on odd indices, the reverse of UPC-A, because the value
			// is one digit longer. For the default "012345678901": indices 1,3,5,7,9,11 sum to 26,
			// and 26 times 3 is 78. Indices 0,2,4,6,8,10 add 20, giving 98. 98 mod 10 is 8, so the
			// check digit is 2.
			if (checksum > 0)
				checksum = 10 - checksum;

			// The check digit must be in slot 12 before encoding, because the right half reads
			// indices 7 to 12.
			barOutput[12] = (byte)checksum;

			// Assign value for display
			this.DisplayValue = newValue + checksum;

			// Get leading character parity string
			string leadingCharParity = parityTable[barOutput[0]];

			// Encode bars
			var buffer = new StringBuilder();
			// The leading digit gets an empty encoded slot with no bars, so it takes up a position
			// for the display. Its value is carried only by the L/G choice of the next six digits.
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
			buffer.Append(control);
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			// Digit index maps to parity letter index minus one. With a leading 0 the parity is
			// "LLLLLL", so the bars match UPC-A for the same 11 digits.
			for (int index = 1; index < 7; index++) {
				buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
				buffer.Append(leadingCharParity[index - 1] == 'L' ? lTable[barOutput[index]] : gTable[barOutput[index]]);
				buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			}
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
			buffer.Append(controlMiddle);
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			// The right half covers indices 7 to 12, the check digit included.
			for (int index = 7; index < 13; index++) {
				buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
				buffer.Append(rTable[barOutput[index]]);
				buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			}
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
			buffer.Append(control);
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));

			this.BarData = buffer.ToString();
		}

		/// <summary>
		/// Returns a <see cref="ValidationResult" /> to determine if the specified value is valid for this symbology.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// A <see cref="ValidationResult" /> that indicates if the specified value is valid for this symbology; otherwise, <see langword="null" />.
		/// </returns>
		public override ValidationResult ValidateValue(string value) {
			// A null value is reported as valid here.
			if (value == null)
				return null;
			else {
				// Check for correct length
				if (value.Length != 12)
					return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "The value '{0}' cannot be used with EAN-13 because it is not 12 characters in length.  Note that the 13th digit, the checksum, is automatically calculated.", value));

				// Only ASCII digits pass, which keeps parityTable[barOutput[0]] and the other
				// lookups in range.
				string allowed = "0123456789";

				// Check all valid characters
				foreach (char char1 in value) {
					if (allowed.IndexOf(char1) == -1)
						return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "The value '{0}' cannot be used with EAN-13 because the character '{1}' is not able to be encoded by this symbology.", value, char1));
				}
			}

			return null;
		}

	}

}
