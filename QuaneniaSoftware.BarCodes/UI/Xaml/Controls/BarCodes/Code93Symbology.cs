using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	/// <summary>
	/// Generates Code 93 bar data: a start character, the value, two check characters (C then K), a
	/// stop character and a single closing black bar. Derived classes can widen the character set
	/// by overriding ValidateValue and PreprocessCharacter together.
	/// </summary>
	public class Code93Symbology : LinearBarCodeSymbology {
		
		/// <summary>
		/// Pairs a character's numeric value, which the check sums use, with its bar and space
		/// instruction string.
		/// </summary>
		private class EncodingData {
			internal string Instructions;
			internal int Value;

			internal EncodingData(int value, string instructions) {
				this.Value = value;
				this.Instructions = instructions;
			}
		}

		/// <summary>
		/// The non visible character used when shifting to a $ character.
		/// </summary>
		internal const char ShiftDollarSignChar = '\x80';

		/// <summary>
		/// The non visible character used when shifting to a % character.
		/// </summary>
		internal const char ShiftPercentageChar = '\x81';

		/// <summary>
		/// The non visible character used when shifting to a / character.
		/// </summary>
		internal const char ShiftSlashChar = '\x82';

		/// <summary>
		/// The non visible character used when shifting to a + character.
		/// </summary>
		internal const char ShiftPlusChar = '\x83';

		/// <summary>
		/// Identifies the <see cref="AreStartStopCharactersVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreStartStopCharactersVisibleProperty = DependencyProperty.Register(nameof(AreStartStopCharactersVisible), typeof(bool), typeof(Code93Symbology), new PropertyMetadata(false, OnAreStartStopCharactersVisiblePropertyValueChanged));

		// Public Constructor
		public Code93Symbology() : base() {
			// Setting Value here goes through OnValueChanged, so bar data exists as soon as the
			// object is built.
			this.Value = "123456789";
			this.Instructions = LinearBarCodeSymbology.CreateCharInstructionDictionary();
		}

		/// <summary>
		/// Appends the control or run instructions to the bar data.
		/// </summary>
		/// <param name="barData">A <see cref="StringBuilder"/>.</param>
		/// <param name="encodingTable">A dictionary containing the encoding data.</param>
		/// <param name="ch">The character being encoded.</param>
		/// <param name="isControlChar">true if the character is a control character; otherwise, false.</param>
		private static void AppendBarDataInstructions(StringBuilder barData, Dictionary<char, EncodingData> encodingTable, char ch, bool isControlChar) {
			// ControlCharacterStart marks a character that is drawn but not shown as readable
			// text, which applies to the check characters and to hidden start and stop
			// characters; EncodedCharacterStart marks one that is shown.
			barData.Append(LinearBarCodeSymbology.GetInstructionChar(isControlChar ? LinearBarCodeSymbologyInstruction.ControlCharacterStart : LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
			barData.Append(encodingTable[ch].Instructions);
			barData.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
		}

		/// <summary>
		/// Creates the encoding table.
		/// </summary>
		/// <returns>A dictionary containing the encoding data.</returns>
		private static Dictionary<char, EncodingData> CreateEncodingTable() {
			// Values 0 to 46 must each appear exactly once, because the check characters are
			// looked up by value modulo 47. The start/stop character has value 47 and can
			// therefore never be produced as a check character.
			Dictionary<char, EncodingData> result = new Dictionary<char, EncodingData>();

			result['0'] = new EncodingData(0, "NwNnNa");
			result['1'] = new EncodingData(1, "NnNaNw");
			result['2'] = new EncodingData(2, "NnNwNa");
			result['3'] = new EncodingData(3, "NnNdNn");
			result['4'] = new EncodingData(4, "NaNnNw");
			result['5'] = new EncodingData(5, "NaNaNa");
			result['6'] = new EncodingData(6, "NaNwNn");
			result['7'] = new EncodingData(7, "NnNnNd");
			result['8'] = new EncodingData(8, "NwNaNn");
			result['9'] = new EncodingData(9, "NdNnNn");
			result['A'] = new EncodingData(10, "AnNnNw");
			result['B'] = new EncodingData(11, "AnNaNa");
			result['C'] = new EncodingData(12, "AnNwNn");
			result['D'] = new EncodingData(13, "AaNnNa");
			result['E'] = new EncodingData(14, "AaNaNn");
			result['F'] = new EncodingData(15, "AwNnNn");
			result['G'] = new EncodingData(16, "NnAnNw");
			result['H'] = new EncodingData(17, "NnAaNa");
			result['I'] = new EncodingData(18, "NnAwNn");
			result['J'] = new EncodingData(19, "NaAnNa");
			result['K'] = new EncodingData(20, "NwAnNn");
			result['L'] = new EncodingData(21, "NnNnAw");
			result['M'] = new EncodingData(22, "NnNaAa");
			result['N'] = new EncodingData(23, "NnNwAn");
			result['O'] = new EncodingData(24, "NaNnAa");
			result['P'] = new EncodingData(25, "NwNnAn");
			result['Q'] = new EncodingData(26, "AnAnNa");
			result['R'] = new EncodingData(27, "AnAaNn");
			result['S'] = new EncodingData(28, "AnNnAa");
			result['T'] = new EncodingData(29, "AnNaAn");
			result['U'] = new EncodingData(30, "AaNnAn");
			result['V'] = new EncodingData(31, "AaAnNn");
			result['W'] = new EncodingData(32, "NnAnAa");
			result['X'] = new EncodingData(33, "NnAaAn");
			result['Y'] = new EncodingData(34, "NaAnAn");
			result['Z'] = new EncodingData(35, "NaWnNn");
			result['-'] = new EncodingData(36, "NaNnWn");
			result['.'] = new EncodingData(37, "WnNnNa");
			result[' '] = new EncodingData(38, "WnNaNn");
			result['$'] = new EncodingData(39, "WaNnNn");
			result['/'] = new EncodingData(40, "NnAnWn");
			result['+'] = new EncodingData(41, "NnWnAn");
			result['%'] = new EncodingData(42, "AnNnWn");
			result[ShiftDollarSignChar] = new EncodingData(43, "NaNaAn");
			result[ShiftPercentageChar] = new EncodingData(44, "WnAnNn");
			result[ShiftSlashChar] = new EncodingData(45, "WnNnAn");
			result[ShiftPlusChar] = new EncodingData(46, "NaAaNn");
			result['*'] = new EncodingData(47, "NnNnDn");

			return result;
		}

		/// <summary>
		/// Gets the encoding key for the specified value.
		/// </summary>
		/// <param name="encodingTable">A dictionary containing the encoding data.</param>
		/// <param name="value">The encoding value to locate.</param>
		/// <returns>The key that represents the character for the specified value.</returns>
		/// <exception cref="ArgumentException">The specified value cannot be found.</exception>
		private static char GetEncodingKeyForValue(Dictionary<char, EncodingData> encodingTable, int value) {
			// This is a linear scan over 48 entries, which is fine at this size. It throws only if
			// a value outside 0 to 47 is requested.
			foreach (char ch in encodingTable.Keys)
				if (encodingTable[ch].Value == value)
					return ch;
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Unable to locate the Code 93 encoding key for value '{0}'.", value));
		}

		/// <summary>
		/// Handles a change to the <see cref="AreStartStopCharactersVisible"/> property.
		/// </summary>
		/// <param name="obj">The object where the property value was changed.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnAreStartStopCharactersVisiblePropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			// Changing the visibility rebuilds the bar data from the current Value, because both
			// the start/stop instructions and DisplayValue depend on it.
			Code93Symbology instance = (Code93Symbology)obj;
			instance.UpdateBarData(instance.Value);
			instance.Refresh();
		}

		/// <summary>
		/// Updates the bar code data.
		/// </summary>
		/// <param name="newValue">The new value.</param>
		private void UpdateBarData(string newValue) {
			// An invalid value throws here rather than producing partial bar data. Because of
			// this, setting Value to an unsupported string raises from OnValueChanged.
			ValidationResult result = this.ValidateValue(newValue);
			if (result != null)
				throw new ArgumentException(result.ErrorMessage);
			if (newValue == null) {
				this.DisplayValue = string.Empty;
				this.BarData = string.Empty;
				return;
			}

			Dictionary<char, EncodingData> encodingTable = CreateEncodingTable();
			StringBuilder checksumValue = new StringBuilder();
			// The check sums run over the expanded characters, so an extended shift pair counts as
			// two symbols.
			foreach (char ch in newValue)
				checksumValue.Append(this.PreprocessCharacter(ch));

			//Calculate the C (checksum) character
			int weightFactor = 1;
			int checksum = 0;
			// The C check weights symbols from the right, starting at 1 and wrapping after 20. For
			// example, for "AB" the sum is B=11*1 + A=10*2 = 31, and 31 % 47 = 31, which gives
			// 'V'.
			for (int i = checksumValue.Length - 1; i >= 0; i--) {
				checksum += encodingTable[checksumValue[i]].Value * weightFactor;
				weightFactor = (weightFactor == 20 ? 1 : weightFactor + 1);
			}
			checksum %= 47;
			char checksumCChar = Code93Symbology.GetEncodingKeyForValue(encodingTable, checksum);


			//Calculate the K (checksum) character
			weightFactor = 1;
			// The K check gives C itself weight 1, then weights the data from the right starting
			// at 2 and wrapping after 15. Continuing the example, 31*1 + 11*2 + 10*3 = 83, and 83
			// % 47 = 36, which gives '-'.
			int checksum2 = encodingTable[checksumCChar].Value * weightFactor++;
			for (int i = checksumValue.Length - 1; i >= 0; i--) {
				checksum2 += encodingTable[checksumValue[i]].Value * weightFactor;
				weightFactor = (weightFactor == 15 ? 1 : weightFactor + 1);
			}
			checksum2 %= 47;
			char checksumKChar = Code93Symbology.GetEncodingKeyForValue(encodingTable, checksum2);

			StringBuilder barData = new StringBuilder();
			// The start and stop characters are written as control characters when hidden, so
			// their bars are still drawn but they drop out of the readable text.
			Code93Symbology.AppendBarDataInstructions(barData, encodingTable, '*', !this.AreStartStopCharactersVisible);
			for (int i = 0; i < newValue.Length; i++) {
				// Each input character becomes one encoded group, even when preprocessing expands
				// it into a two-symbol shift pair. This keeps the groups aligned one for one with
				// the displayed value.
				barData.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
				string ch = this.PreprocessCharacter(newValue[i]);
				for (int j = 0; j < ch.Length; j++)
					barData.Append(encodingTable[ch[j]].Instructions);
				barData.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			}
			//Add C checksum bar data
			Code93Symbology.AppendBarDataInstructions(barData, encodingTable, checksumCChar, true);
			//Add K checksum bar data
			Code93Symbology.AppendBarDataInstructions(barData, encodingTable, checksumKChar, true);
			// The stop character reuses the same '*' pattern as the start character.
			Code93Symbology.AppendBarDataInstructions(barData, encodingTable, '*', !this.AreStartStopCharactersVisible);

			//Add bar code termination bars
			barData.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.Black1));
			// DisplayValue shows only the original value plus optional asterisks. The check
			// characters and shift pairs never appear in it.
			this.DisplayValue = (AreStartStopCharactersVisible ? "*" : string.Empty) +
				newValue + (AreStartStopCharactersVisible ? "*" : string.Empty);
			this.BarData = barData.ToString();
		}

		/// <summary>
		/// Gets or sets a value indicating whether the start/stop characters are visible within the barcode.
		/// </summary>
		/// <value>
		/// <c>true</c> if the start/stop characters are visible within the barcode; otherwise, <c>false</c>.
		/// </value>
		public bool AreStartStopCharactersVisible {
			get { return (bool)GetValue(AreStartStopCharactersVisibleProperty); }
			set { SetValue(AreStartStopCharactersVisibleProperty, value); }
		}

		/// <summary>
		/// Gets the name used to display the barcode variation.
		/// </summary>
		/// <value>
		/// The name used to display the barcode variation.
		/// </value>
		public override string DisplayName {
			get { return "Code 93"; }
		}

		/// <summary>
		/// Handles a change to the value and updates the bar data.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected override void OnValueChanged(string oldValue, string newValue) {
			this.UpdateBarData(newValue);
		}

		/// <summary>
		/// Preprocesses the character when creating bar data. Allows a derived class to shift 
		/// characters when necessary.
		/// </summary>
		/// <param name="ch">The character.</param>
		/// <returns>The processed <see cref="string"/> value to add to the bar data.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ch")]
		protected virtual string PreprocessCharacter(char ch) {
			// The plain symbology passes each character through unchanged, so every character of
			// the value must be a key in the encoding table.
			return ch.ToString();
		}

		/// <summary>
		/// Validates whether the specified value can be encoded properly.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns>
		/// <c>null</c> if the value is valid; otherwise, an error message <see cref="ValidationResult"/>.
		/// </returns>
		public override ValidationResult ValidateValue(string value) {
			// A null value counts as valid here; UpdateBarData clears the bar data for it.
			if (value == null)
				return null;
			// These are exactly the 43 non-shift data characters in the encoding table. '*' is
			// excluded so it cannot be confused with the start and stop characters.
			const string allowedChars = "-. $/+%0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			foreach (char ch in value)
				if (allowedChars.IndexOf(ch) == -1)
					return new ValidationResult(string.Format(System.Globalization.CultureInfo.CurrentCulture, "The value '{0}' cannot be used with Code 93 because the character '{1}' is not able to be encoded by this symbology.", value, ch));
			return null;
		}
	}
}
