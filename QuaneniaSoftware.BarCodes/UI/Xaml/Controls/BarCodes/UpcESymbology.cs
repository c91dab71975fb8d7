using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {

	/// <summary>
	/// Represents the barcode symbology for Universal Product Code - Number System 0 and 1.
	/// </summary>
	/// <remarks>
	/// Information about the symbology encoding can be found at http://electronics.howstuffworks.com/upc1.htm
	/// </remarks>
	public class UpcESymbology : LinearBarCodeSymbology {
		
		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public UpcESymbology() {
			// OnValueChanged takes its instruction characters from the static GetInstructionChar,
			// not from Instructions, so the bar data it builds does not depend on the order of
			// these assignments.
			this.Value = "01234567";
			this.ValueDisplayStyle = LinearBarCodeValueDisplayStyle.QuietZoneExtension;
			this.ValueIntrusionOffset = 5;
			this.Instructions = CreateCharInstructionDictionary();
		}
		
		/// <summary>
		/// Creates a new array containing the number system 0 parity table.
		/// </summary>
		private static string[] CreateNumberSystem0ParityTable() {
			var table = new string[10];
			table[0] = "GGGLLL";
			table[1] = "GGLGLL";
			table[2] = "GGLLGL";
			table[3] = "GGLLLG";
			table[4] = "GLGGLL";
			table[5] = "GLLGGL";
			table[6] = "GLLLGG";
			table[7] = "GLGLGL";
			table[8] = "GLGLLG";
			table[9] = "GLLGLG";
			return table;
		}

		/// <summary>
		/// Creates a new array containing the number system 1 parity table.
		/// </summary>
		private static string[] CreateNumberSystem1ParityTable() {
			var table = new string[10];
			table[0] = "LLLGGG";
			table[1] = "LLGLGG";
			table[2] = "LLGGLG";
			table[3] = "LLGGGL";
			table[4] = "LGLLGG";
			table[5] = "LGGLLG";
			table[6] = "LGGGLL";
			table[7] = "LGLGLG";
			table[8] = "LGLGGL";
			table[9] = "LGGLGL";
			return table;
		}
		
		/// <summary>
		/// Gets the name of the symbology.
		/// </summary>
		public override string DisplayName {
			get { return "UPC-E"; }
		}
		
		/// <summary>
		/// Provides an opportunity to validate and translate the new value for the barcode.
		/// </summary>
		/// <param name="oldValue">The old value for the barcode.</param>
		/// <param name="newValue">The new value for the barcode.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
		protected override void OnValueChanged(string oldValue, string newValue) {
			var validationResult = ValidateValue(newValue);
			if (validationResult != null) {
				throw new ArgumentException(validationResult.ErrorMessage);
			}
			if (newValue == null) {
				this.DisplayValue = string.Empty;
				this.BarData = string.Empty;
				return;
			}

			var barInstruction = LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1);
			var controlCharacterSequence = (barInstruction.ToString() +
				LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.White1).ToString() +
				LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1).ToString()
			);
			var middleCharacterSequence = (LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.White1).ToString() +
				LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1).ToString() +
				LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.White1).ToString() +
				LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1).ToString() +
				LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.White1).ToString() +
				LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1).ToString()
			);
			var lTable = UpcASymbology.CreateLTable();
			var gTable = Ean13Symbology.CreateGTable();
			// The first digit, already limited to '0' or '1' by ValidateValue, picks the parity
			// table.
			var parityTable = (newValue.StartsWith("0", StringComparison.Ordinal) ? CreateNumberSystem0ParityTable() : CreateNumberSystem1ParityTable());

			var numberArray = new byte[8];
			// ValidateValue has already guaranteed eight decimal digits here, so each Byte.Parse
			// yields 0 to 9 and can index the tables.
			for (var index = 0; index < 8; index++) {
				numberArray[index] = Byte.Parse(newValue[index].ToString(), CultureInfo.InvariantCulture);
			}

			// The last digit picks the parity pattern, which decides L or G for each of digits 1
			// to 6. For example, "01234567" uses row 7 of the number system 0 table, "GLGLGL", so
			// digits 1, 3 and 5 come from gTable and 2, 4 and 6 from lTable.
			var parity = parityTable[numberArray[7]];
			var builder = new StringBuilder();
			// The guards are control characters, so they get no text range and only encoded
			// characters are paired with display digits.
			builder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
			builder.Append(controlCharacterSequence);
			builder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			// Only digits 1 to 6 are drawn as bars. Digits 0 and 7 reach the bars only through the
			// parity choice.
			for (var index = 1; index < 7; index++) {
				builder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
				builder.Append((parity[index - 1] == 'L') ? lTable[numberArray[index]] : gTable[numberArray[index]]);
				builder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			}
			builder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
			builder.Append(middleCharacterSequence);
			builder.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));

			// The full eight characters go to DisplayValue. With QuietZoneExtension, GetTextRanges
			// puts the first and last digits in the quiet zones and the six encoded ones under the
			// bars.
			this.DisplayValue = newValue;
			this.BarData = builder.ToString();
		}

		/// <summary>
		/// Validates the specified value without throwing an exception.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns>If valid, <see langword="null"/>; otherwise, a <see cref="ValidationResult"/> with details as to why the validation failed.</returns>
		public override ValidationResult ValidateValue(string value) {
			var newValue = value;
			// A null value passes validation. Only length, the leading digit and the digit set are
			// checked.
			if (newValue != null) {
				if (newValue.Length != 8) {
					return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "The value '{0}' cannot be used with UPC-E because it is not 8 characters in length.", newValue));
				}
				else if ("01".IndexOf(newValue[0]) == -1) {
					return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "The value '{0}' cannot be used with UPC-E because it does not start with a '0' or '1'.", newValue));
				}

				var allowedChars = "0123456789";
				foreach (var item in newValue) {
					if (allowedChars.IndexOf(item) == -1) {
						return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "The value '{0}' cannot be used with UPC-E because the character '{1}' is not able to be encoded by this symbology.", newValue, item));
					}
				}
			}
			return null;
		}

	}

}
