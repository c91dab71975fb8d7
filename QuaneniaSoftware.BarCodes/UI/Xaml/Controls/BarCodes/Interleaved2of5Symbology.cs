namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Text;
	using Windows.UI.Xaml;

	/// <summary>
	/// Represents an Interleaved 2 of 5 symbology.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Symbology")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "of")]
	public class Interleaved2of5Symbology : LinearBarCodeSymbology {

		/// <summary>
		/// Identifies the <see cref="IsChecksumEnabled" /> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsChecksumEnabledProperty = DependencyProperty.Register("IsChecksumEnabled", typeof(bool), typeof(Interleaved2of5Symbology), new PropertyMetadata(false, OnIsChecksumEnabledPropertyValueChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="Interleaved2of5Symbology" /> class.
		/// </summary>
		public Interleaved2of5Symbology() {
			// Set initial conditions
			this.Value = "123456789";
			// The wide-to-narrow ratio used for the 'W' elements.
			this.BarWidthRatio = 2.5f;

			// This must be assigned before bar data is built, because every instruction character
			// comes from this dictionary.
			this.Instructions = CreateCharInstructionDictionary();
		}

		/// <summary>
		/// Each entry has exactly 5 letters, because the pairing loop reads indices 0 to 4 of both
		/// the bar and the space entry.
		/// </summary>
		private static string[] CreateEncodingTable() {
			var result = new string[10];
			result[0] = "NNWWN";
			result[1] = "WNNNW";
			result[2] = "NWNNW";
			result[3] = "WWNNN";
			result[4] = "NNWNW";
			result[5] = "WNWNN";
			result[6] = "NWWNN";
			result[7] = "NNNWW";
			result[8] = "WNNWN";
			result[9] = "NWNWN";
			return result;
		}

		/// <summary>
		/// Gets the display name for the symbology.
		/// </summary>
		/// <value>The display name for the symbology.</value>
		public override string DisplayName {
			// This name is shown for the symbology.
			get { return "Interleaved 2 of 5"; }
		}

		/// <summary>
		/// Gets or sets whether a checksum character should be included.
		/// </summary>
		/// <value><see langword="true" /> if a checksum char should be included; otherwise, <see langword="false" />.</value>
		public bool IsChecksumEnabled {
			// Defaults to false, so no check digit is added unless it is turned on.
			get { return (bool)this.GetValue(IsChecksumEnabledProperty); }
			set { this.SetValue(IsChecksumEnabledProperty, value); }
		}

		/// <summary>
		/// Handles the <see cref="IsChecksumEnabledProperty"/> property value changed event.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject" /> of the dependency property that changed.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs" /> that contains the old and new property values.</param>
		private static void OnIsChecksumEnabledPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			// The cast assumes that this property is registered only on this type.
			Interleaved2of5Symbology instance = (Interleaved2of5Symbology)obj;
			
			// Re-run the value change logic
			instance.OnValueChanged(instance.Value, instance.Value);
			
			// The value itself did not change, so the bars are rebuilt by calling OnValueChanged
			// with the same value, and then redrawn.
			instance.Refresh();
		}

		/// <summary>
		/// Called when a value has changed.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		protected override void OnValueChanged(string oldValue, string newValue) {
			#region Interleaved 2 of 5
			// Encoding table (index is the character byte value):
			// +---+---------+
			// | 0 | NNWWN   |
			// | 1 | WNNNW   |
			// | 2 | NWNNW   |
			// | 3 | WWNNN   |
			// | 4 | NNWNW   |
			// | 5 | WNWNN   |
			// | 6 | NWWNN   |
			// | 7 | NNNWW   |
			// | 8 | WNNWN   |
			// | 9 | NWNWN   |
			// +---+---------+
			#endregion

			// Verify new value
			ValidationResult valResult = this.ValidateValue(newValue);
			// Invalid input throws before any state changes. An empty string passes, gets padded
			// to "0", and is encoded as one pair.
			if (valResult != null) throw new ArgumentException(valResult.ErrorMessage);
			if (newValue == null) newValue = string.Empty;

			// Only allow an even number of characters
			if (((newValue.Length + (this.IsChecksumEnabled ? 1 : 0)) % 2) == 1)		// 1 is the number of checksum characters we add
				newValue = "0" + newValue;

			// Create encoding table
			var lookupTable = CreateEncodingTable();

			// Create strings for all instructions
			string control = GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1).ToString() + GetInstructionChar(LinearBarCodeSymbologyInstruction.White1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.White1);
			// The stop pattern is not symmetric with the start pattern: it begins with a wide
			// bar.
			string controlEnd = GetInstructionChar(LinearBarCodeSymbologyInstruction.Black2).ToString() + GetInstructionChar(LinearBarCodeSymbologyInstruction.White1) + GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1);

			// Convert the data to bytes
			var barOutput = new byte[newValue.Length + (this.IsChecksumEnabled ? 1 : 0)];
			// The odd-count padding must happen before this point so that the array covers every
			// pair. With the checksum on, the last slot stays 0 until the checksum is written.
			for (int index = 0; index < newValue.Length; index++)
				barOutput[index] = byte.Parse(newValue[index].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

			// Assign value for display
			this.DisplayValue = newValue;
			
			// DisplayValue is set above this block, so it includes any leading padding "0" but
			// never the check digit. For the default "123456789" with the checksum off, it shows
			// "0123456789".
			if (this.IsChecksumEnabled) {
				// Calculate the checksum
				// Interleaved 2 of 5 is a number where the last digit of the number is used to verify the full code as read by a scanner. It is calculated as follows:
				//   1) Add together all digits in the odd positions (1st, 3rd, 5th, etc.)
				//   2) Multiple that sum by 3
				//   3) Add to that sum all digits in the even digit positions (2nd, 4th, 6th, etc.)
				//   4) The Modulo-10 of this number is then subtracted from 10.  The result is the check sum.
				//   5) Verify that the checksum is not 10 (in that case, set it to 0)
				int checksum = 0;

				// Calculate even positions
				for (int index = 0; index < barOutput.Length; index += 2) checksum += barOutput[index];

				// Multiple checksum by 3
				checksum *= 3;

				// Add odd positions (except for the last one)
				for (int index = 1; index < barOutput.Length; index += 2) checksum += barOutput[index];

				// Calculate Modulo-10 and subtract from 10
				checksum %= 10;
				// The sum below also covers the still-zero last slot, which adds nothing. For
				// "123456789" with the checksum on, no padding is needed (9+1 is even). Indices
				// 0,2,4,6,8 sum to 25, and 25 times 3 is 75. Adding 2+4+6+8 gives 95. 95 mod 10 is
				// 5, so the check digit is 5.
				if (checksum > 0)
					checksum = 10 - checksum;

				// Writing the digit into the slot the sum skipped completes the last pair.
				barOutput[barOutput.Length - 1] = (byte)checksum;

				// This must be appended, because the pairing loop counts newValue and would
				// otherwise stop short of the checksum pair.
				newValue += checksum;
			}

			// The start pattern goes straight into the buffer with no character markers, and so
			// does the stop pattern.
			var buffer = new StringBuilder();

			// Add control
			buffer.Append(control);

			// Add each pair of characters, one as the bar and the other as the space
			string bar, space;
			// The length is always even at this point, so index + 1 never runs past the end of
			// barOutput.
			for (int index = 0; index < newValue.Length; index += 2) {
				// Get encoding values for each character
				bar = lookupTable[barOutput[index]];
				// The first digit of each pair sets the black widths and the second sets the white
				// widths. Swapping them changes the symbol.
				space = lookupTable[barOutput[index + 1]];

				// Encode bars
				buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
				// Bars and spaces alternate, five of each, and each takes 'W' as wide and anything
				// else as narrow.
				for (int loop = 0; loop < 5; loop++) {
					// The bar is a narrow or wide black bar
					buffer.Append(GetInstructionChar(bar[loop] == 'W' ? LinearBarCodeSymbologyInstruction.Black2 : LinearBarCodeSymbologyInstruction.Black1));
					// After the third bar the pair is split into two encoded character segments,
					// so the pair is delimited as two characters.
					if (loop == 2) {
						buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
						buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
					}
					// The space is a narrow or wide white space
					buffer.Append(GetInstructionChar(space[loop] == 'W' ? LinearBarCodeSymbologyInstruction.White2 : LinearBarCodeSymbologyInstruction.White1));
				}
				// This closes the second segment of the pair.
				buffer.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			}

			// Add ending control
			buffer.Append(controlEnd);

			// BarData is assigned only once the stop pattern has been appended.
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
			// A null value is reported as valid here. There is no length rule, because odd lengths
			// are padded in OnValueChanged.
			if (value == null)
				return null;
			else {
				// Only ASCII digits pass, so the encoding table lookups stay within 0 to 9.
				string allowed = "0123456789";

				// Check all valid characters
				foreach (char char1 in value) {
					if (allowed.IndexOf(char1) == -1)
						return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "The value '{0}' cannot be used with Interleaved 2 of 5 because the character '{1}' is not able to be encoded by this symbology.", value, char1));
				}
			}

			return null;
		}

	}

}
