namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Text;

	/// <summary>
	/// Represents a UPC-A symbology.
	/// </summary>
	/// <remarks>
	/// Universal Product Code (UPC) is a family of machine-readable barcode symbologys managed by the not-for-profit organization GS1.
	/// <para>
	/// The Universal Product Code (UPC) is an eleven digit, numeric code that uniquely identifies a product. The UPC is based on a
	/// scheme developed by GS 1. This organization manages and administers the allocation of unique product codes for a large variety
	/// of industries and products.  The UPC-A variant is used in the United States and Canada.
	/// </para>
	/// <para>
	/// You should use UPC when you need to track a product. The product lookup property is typically a manufacturer-provided 11
	/// digit code.  The 12th digit, a checksum, is calculated automatically by this control.
	/// </para>
	/// </remarks>
	public class UpcASymbology : LinearBarCodeSymbology {

		/// <summary>
		/// Initializes a new instance of the <see cref="UpcASymbology" /> class.
		/// </summary>
		public UpcASymbology() {
			// Set initial conditions
			this.Value = "01234567890";
			// Bar height and the digits drawn in the quiet zone are set before Instructions, so
			// any handler these setters raise runs before the instruction dictionary exists.
			this.BarHeight = 68;
			this.ValueDisplayStyle = LinearBarCodeValueDisplayStyle.QuietZoneExtension;
			this.ValueIntrusionOffset = 5;

			// The instruction dictionary is read only when the bar data is drawn, after layout.
			// GetInstructionChar, which builds the bar data in OnValueChanged, does not use it.
			this.Instructions = CreateCharInstructionDictionary();
		}

		/// <summary>
		/// Builds the left-half patterns, indexed by digit 0 to 9. The EAN-8 and EAN-13 symbologies
		/// reuse this table, so any change here also changes their left halves.
		/// </summary>
		internal static string[] CreateLTable() {
			var result = new string[10];
			result[0] = "wAnN";
			result[1] = "aAaN";
			result[2] = "aNaA";
			result[3] = "nDnN";
			result[4] = "nNwA";
			result[5] = "nAwN";
			result[6] = "nNnD";
			result[7] = "nWnA";
			result[8] = "nAnW";
			result[9] = "wNnA";
			return result;
		}

		/// <summary>
		/// Builds the right-half patterns, indexed by digit 0 to 9. The EAN-8 and EAN-13
		/// symbologies share this table too.
		/// </summary>
		internal static string[] CreateRTable() {
			var result = new string[10];
			result[0] = "WaNn";
			result[1] = "AaAn";
			result[2] = "AnAa";
			result[3] = "NdNn";
			result[4] = "NnWa";
			result[5] = "NaWn";
			result[6] = "NnNd";
			result[7] = "NwNa";
			result[8] = "NaNw";
			result[9] = "WnNa";
			return result;
		}

		/// <summary>
		/// Gets the display name for the symbology.
		/// </summary>
		/// <value>The display name for the symbology.</value>
		public override string DisplayName {
			get { return "UPC-A"; }
		}

		/// <summary>
		/// Called when a value has changed.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		protected override void OnValueChanged(string oldValue, string newValue) {
			#region UPC-A
			// Left table (index is the character byte value):
			// +---+--------+
			// | 0 | 0001101|
			// | 1 | 0011001|
			// | 2 | 0010011|
			// | 3 | 0111101|
			// | 4 | 0100011|
			// | 5 | 0110001|
			// | 6 | 0101111|
			// | 7 | 0111011|
			// | 8 | 0110111|
			// | 9 | 0001011|
			// +---+--------+

			// Right table (index is the character byte value):
			// +---+--------+
			// | 0 | 1110010|
			// | 1 | 1100110|
			// | 2 | 1101100|
			// | 3 | 1000010|
			// | 4 | 1011100|
			// | 5 | 1001110|
			// | 6 | 1010000|
			// | 7 | 1000100|
			// | 8 | 1001000|
			// | 9 | 1110100|
			// +---+--------+
			#endregion

			// Verify new value
			ValidationResult valResult = this.ValidateValue(newValue);
			// Invalid input throws here, before BarData or DisplayValue is touched, so the
			// previous bar pattern stays in place.
			if (valResult != null) throw new ArgumentException(valResult.ErrorMessage);
			if (newValue == null) {
				this.DisplayValue = string.Empty;
				this.BarData = string.Empty;
				return;
			}

			// Create strings for all instructions
			string control = Convert.ToChar(GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1)).ToString() + GetInstructionChar(LinearBarCodeSymbologyInstruction.White1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1);
			// The centre guard starts and ends with white, where the outer guard in control starts
			// and ends with black.
			string controlMiddle = GetInstructionChar(LinearBarCodeSymbologyInstruction.White1).ToString() + GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.White1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.White1);

			// Create tables
			var lTable = CreateLTable();
			var rTable = CreateRTable();

			// Convert the value to bytes
			var barOutput = new byte[12];
			// Validation guarantees exactly 11 ASCII digits, so each parse gives 0 to 9. That
			// keeps the lookups into lTable and rTable in range. Slot 11 stays 0 until the
			// checksum fills it.
			for (int index = 0; index < 11; index++)
				barOutput[index] = byte.Parse(newValue[index].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

			// Calculate the checksum
			// UPC is a 12 digit number where the 12th digit is used to verify the code as read by a scanner. It is calculated as follows:
			//   1) Add together all digits in the odd positions (1st, 3rd, 5th, etc.)
			//   2) Multiple that sum by 3
			//   3) Add to that sum all digits in the even digit positions (2nd, 4th, 6th, etc.)
			//   4) The Modulo-10 of this number is then subtracted from 10.  The result is the check sum.
			//   5) Verify that the checksum is not 10 (in that case, set it to 0)
			int checksum = 0;

			// Calculate odd positions
			for (int index = 0; index < 11; index += 2) checksum += barOutput[index];

			// Multiple checksum by 3
			checksum *= 3;

			// Add even positions (except for the last one)
			for (int index = 1; index < 11; index += 2) checksum += barOutput[index];

			// Calculate Modulo-10 and subtract from 10
			checksum %= 10;
			// A remainder of 0 keeps a check digit of 0 instead of 10, so the digit always fits
			// one table slot. For the default "01234567890": the odd-position digits sum to 20,
			// and 20 times 3 is 60. The even-position digits add 25, giving 85. 85 mod 10 is 5,
			// and 10 minus 5 gives check digit 5.
			if (checksum > 0)
				checksum = 10 - checksum;

			// The check digit must be stored before encoding, because the right half runs through
			// index 11.
			barOutput[11] = (byte)checksum;

			// Assign value for display
			this.DisplayValue = newValue + checksum;

			// Encode bars
			var buffer = new StringBuilder();
			// Layout: start guard, 6 left digits from lTable, centre guard, 5 right digits plus
			// the check digit from rTable, end guard. Each group is wrapped in a start marker and
			// CharacterEnd.
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
			buffer.Append(control);
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			for (int index = 0; index < 6; index++) {
				buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
				buffer.Append(lTable[barOutput[index]]);
				buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			}
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
			buffer.Append(controlMiddle);
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			for (int index = 6; index < 12; index++) {
				buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
				buffer.Append(rTable[barOutput[index]]);
				buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			}
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
			buffer.Append(control);
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));

			// BarData is assigned only once the whole pattern is built, so it never holds a
			// partial pattern.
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
				if (value.Length != 11)
					return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "The value '{0}' cannot be used with UPC-A because it is not 11 characters in length.  Note that the 12th digit, the checksum, is automatically calculated.", value));

				// Only ASCII digits are accepted. A full-width or other Unicode digit fails here,
				// even though byte.Parse might otherwise take it.
				string allowed = "0123456789";

				// Check all valid characters
				foreach (char char1 in value) {
					if (allowed.IndexOf(char1) == -1)
						return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "The value '{0}' cannot be used with UPC-A because the character '{1}' is not able to be encoded by this symbology.", value, char1));
				}
			}

			return null;
		}

	}

}
