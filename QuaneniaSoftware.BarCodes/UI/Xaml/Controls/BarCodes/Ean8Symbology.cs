namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Text;

	/// <summary>
	/// Represents a EAN-8 symbology.
	/// </summary>
	/// <remarks>
	/// The EAN-8 machine barcode symbology is a short variant of EAN-13 that encodes a 7-digit product number.  It is
	/// typically used for small products since its shorter code requires a smaller surface area for printing than
	/// UPC 12-digit barcodes.
	/// <para>
	/// You should use EAN-8 when you need to track a product. The product lookup property is typically a manufacturer-provided 7
	/// digit code.  The 8th digit, a checksum, is calculated automatically by this control.
	/// </para>
	/// </remarks>
	public class Ean8Symbology : LinearBarCodeSymbology {

		/// <summary>
		/// Initializes a new instance of the <see cref="Ean8Symbology" /> class.
		/// </summary>
		public Ean8Symbology() {
			// Set initial conditions
			this.Value = "1234567";
			// No BarHeight is set here, unlike UPC-A and EAN-13, so the base class default
			// applies.
			this.ValueDisplayStyle = LinearBarCodeValueDisplayStyle.CharactersAlignedWithBars;
			this.ValueIntrusionOffset = 5;

			// This must be assigned before OnValueChanged builds bar data, because every
			// instruction character comes from this dictionary.
			this.Instructions = CreateCharInstructionDictionary();
		}

		/// <summary>
		/// Gets the display name for the symbology.
		/// </summary>
		/// <value>The display name for the symbology.</value>
		public override string DisplayName {
			get { return "EAN-8"; }
		}

		/// <summary>
		/// Called when a value has changed.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		protected override void OnValueChanged(string oldValue, string newValue) {
			#region EAN-8:
			// Left table (same as UPC-A):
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

			// Right table (same as UPC-A):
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
			// Invalid input throws before any state changes, so the previous BarData and
			// DisplayValue remain.
			if (valResult != null) throw new ArgumentException(valResult.ErrorMessage);
			if (newValue == null) {
				this.DisplayValue = string.Empty;
				this.BarData = string.Empty;
				return;
			}

			// Create strings for all instructions
			string control = GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1).ToString() + GetInstructionChar(LinearBarCodeSymbologyInstruction.White1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1);
			// The centre guard is shared with UPC-A and starts and ends with white.
			string controlMiddle = GetInstructionChar(LinearBarCodeSymbologyInstruction.White1).ToString() + GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.White1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.White1);

			// Create tables
			var lTable = UpcASymbology.CreateLTable();
			// EAN-8 takes both halves from the UPC-A tables. It has no G table and no parity step.
			var rTable = UpcASymbology.CreateRTable();

			// Convert the value to bytes
			var barOutput = new byte[8];
			// Validation guarantees 7 ASCII digits, so each value is 0 to 9 and the table lookups
			// stay in range.
			for (int index = 0; index < 7; index++) barOutput[index] = byte.Parse(newValue[index].ToString(), CultureInfo.InvariantCulture);

			// Calculate the checksum
			// EAN-8 is a 8 digit number where the 8th digit is used to verify the code as read by a scanner. It is calculated as follows:
			//   1) Add together all digits in the odd positions (1st, 3rd, 5th, etc.)
			//   2) Multiple that sum by 3
			//   3) Add to that sum all digits in the even digit positions (2nd, 4th, 6th, etc.)
			//   4) The Modulo-10 of this number is then subtracted from 10.  The result is the check sum.
			//   5) Verify that the checksum is not 10 (in that case, set it to 0)
			int checksum = 0;

			// Calculate odd positions
			for (int index = 0; index < 7; index += 2) checksum += barOutput[index];

			// Multiple checksum by 3
			checksum *= 3;

			// Add even positions (except for the last one)
			for (int index = 1; index < 7; index += 2) checksum += barOutput[index];

			// Calculate Modulo-10 and subtract from 10
			checksum %= 10;
			// A remainder of 0 keeps a check digit of 0 instead of 10. For the default "1234567":
			// the odd positions 1+3+5+7 make 16, and 16 times 3 is 48. Adding 2+4+6 gives 60. 60
			// mod 10 is 0, so the check digit is 0 and the display reads "12345670".
			if (checksum > 0)
				checksum = 10 - checksum;

			// The check digit must be in slot 7 before encoding, because the right half reads
			// indices 4 to 7.
			barOutput[7] = (byte)checksum;

			// Assign value for display
			this.DisplayValue = newValue + checksum;

			// Encode bars
			var buffer = new StringBuilder();
			// Layout: guard, 4 left digits, centre guard, 3 right digits plus the check digit,
			// guard.
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
			buffer.Append(control);
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			for (int index = 0; index < 4; index++) {
				buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
				buffer.Append(lTable[barOutput[index]]);
				buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			}
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
			buffer.Append(controlMiddle);
			buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			for (int index = 4; index < 8; index++) {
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
				if (value.Length != 7)
					return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "The value '{0}' cannot be used with EAN-8 because it is not 7 characters in length.  Note that the 8th digit, the checksum, is automatically calculated.", value));

				// Only ASCII digits pass, so byte.Parse in OnValueChanged always sees 0 to 9.
				string allowed = "0123456789";

				// Check all valid characters
				foreach (char char1 in value) {
					if (allowed.IndexOf(char1) == -1)
						return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "The value '{0}' cannot be used with EAN-8 because the character '{1}' is not able to be encoded by this symbology.", value, char1));
				}
			}

			return null;
		}

	}

}
