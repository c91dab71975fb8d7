using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	/// <summary>
	/// Generates Code 39 bar data: a start character, the value, an optional modulo-43 check
	/// character and a stop character, with a narrow white gap between characters.
	/// </summary>
	public class Code39Symbology : LinearBarCodeSymbology {
		
		/// <summary>
		/// Pairs a character's check-sum value with its bar and space instruction string.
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
		/// Identifies the <see cref="AreStartStopCharactersVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreStartStopCharactersVisibleProperty = DependencyProperty.Register(nameof(AreStartStopCharactersVisible), typeof(bool), typeof(Code39Symbology), new PropertyMetadata(false, OnAreStartStopCharactersVisiblePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="IsChecksumEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsChecksumEnabledProperty = DependencyProperty.Register(nameof(IsChecksumEnabled), typeof(bool), typeof(Code39Symbology), new PropertyMetadata(false, OnIsChecksumEnabledPropertyValueChanged));

		// Public Constructor
		public Code39Symbology() : base() {
			// Setting Value here goes through OnValueChanged, so bar data is built during
			// construction.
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
			barData.Append(LinearBarCodeSymbology.GetInstructionChar(isControlChar ? LinearBarCodeSymbologyInstruction.ControlCharacterStart : LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
			barData.Append(encodingTable[ch].Instructions);
			barData.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
		}

		/// <summary>
		/// Creates the encoding table.
		/// </summary>
		/// <returns>A dictionary containing the encoding data.</returns>
		private static Dictionary<char, EncodingData> CreateEncodingTable() {
			// Values run 0 to 42 for data characters and 43 for '*'. Since the check is modulo 43,
			// it never resolves to '*'.
			Dictionary<char, EncodingData> result = new Dictionary<char, EncodingData>();

			result['0'] = new EncodingData(0, "NnNaAnAnN");
			result['1'] = new EncodingData(1, "AnNaNnNnA");
			result['2'] = new EncodingData(2, "NnAaNnNnA");
			result['3'] = new EncodingData(3, "AnAaNnNnN");
			result['4'] = new EncodingData(4, "NnNaAnNnA");
			result['5'] = new EncodingData(5, "AnNaAnNnN");
			result['6'] = new EncodingData(6, "NnAaAnNnN");
			result['7'] = new EncodingData(7, "NnNaNnAnA");
			result['8'] = new EncodingData(8, "AnNaNnAnN");
			result['9'] = new EncodingData(9, "NnAaNnAnN");
			result['A'] = new EncodingData(10, "AnNnNaNnA");
			result['B'] = new EncodingData(11, "NnAnNaNnA");
			result['C'] = new EncodingData(12, "AnAnNaNnN");
			result['D'] = new EncodingData(13, "NnNnAaNnA");
			result['E'] = new EncodingData(14, "AnNnAaNnN");
			result['F'] = new EncodingData(15, "NnAnAaNnN");
			result['G'] = new EncodingData(16, "NnNnNaAnA");
			result['H'] = new EncodingData(17, "AnNnNaAnN");
			result['I'] = new EncodingData(18, "NnAnNaAnN");
			result['J'] = new EncodingData(19, "NnNnAaAnN");
			result['K'] = new EncodingData(20, "AnNnNnNaA");
			result['L'] = new EncodingData(21, "NnAnNnNaA");
			result['M'] = new EncodingData(22, "AnAnNnNaN");
			result['N'] = new EncodingData(23, "NnNnAnNaA");
			result['O'] = new EncodingData(24, "AnNnAnNaN");
			result['P'] = new EncodingData(25, "NnAnAnNaN");
			result['Q'] = new EncodingData(26, "NnNnNnAaA");
			result['R'] = new EncodingData(27, "AnNnNnAaN");
			result['S'] = new EncodingData(28, "NnAnNnAaN");
			result['T'] = new EncodingData(29, "NnNnAnAaN");
			result['U'] = new EncodingData(30, "AaNnNnNnA");
			result['V'] = new EncodingData(31, "NaAnNnNnA");
			result['W'] = new EncodingData(32, "AaAnNnNnN");
			result['X'] = new EncodingData(33, "NaNnAnNnA");
			result['Y'] = new EncodingData(34, "AaNnAnNnN");
			result['Z'] = new EncodingData(35, "NaAnAnNnN");
			result['-'] = new EncodingData(36, "NaNnNnAnA");
			result['.'] = new EncodingData(37, "AaNnNnAnN");
			result[' '] = new EncodingData(38, "NaAnNnAnN");
			result['$'] = new EncodingData(39, "NaNaNaNnN");
			result['/'] = new EncodingData(40, "NaNaNnNaN");
			result['+'] = new EncodingData(41, "NaNnNaNaN");
			result['%'] = new EncodingData(42, "NnNaNaNaN");
			result['*'] = new EncodingData(43, "NaNnAnAnN");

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
			foreach (char ch in encodingTable.Keys)
				if (encodingTable[ch].Value == value)
					return ch;
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Unable to locate the Code 39 encoding key for value '{0}'.", value));
		}

		/// <summary>
		/// Handles a change to the <see cref="AreStartStopCharactersVisible"/> property.
		/// </summary>
		/// <param name="obj">The object where the property value was changed.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnAreStartStopCharactersVisiblePropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			// Changing the visibility rebuilds the bar data, because the start and stop
			// instructions and DisplayValue both change with it.
			Code39Symbology instance = (Code39Symbology)obj;
			instance.UpdateBarData(instance.Value);
			instance.Refresh();
		}

		/// <summary>
		/// Handles a change to the <see cref="IsChecksumEnabled"/> property.
		/// </summary>
		/// <param name="obj">The object where the property value was changed.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnIsChecksumEnabledPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			Code39Symbology instance = (Code39Symbology)obj;
			// The value is passed as both the old and the new value just to rerun the rebuild, so
			// the check character is added or removed.
			instance.OnValueChanged(instance.Value, instance.Value);
			instance.Refresh();
		}

		/// <summary>
		/// Updates the bar code data.
		/// </summary>
		/// <param name="newValue">The new value.</param>
		private void UpdateBarData(string newValue) {
			// An invalid value throws, so an unsupported Value set from code surfaces as an
			// ArgumentException.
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
			foreach (char ch in newValue)
				checksumValue.Append(this.PreprocessCharacter(ch));

			//Calculate cumulative checksum
			int checksum = 0;
			// The check is a plain sum of symbol values modulo 43. For example, "AB" gives (10 +
			// 11) % 43 = 21, which is 'L'. Shift pairs add both of their symbols.
			for (int i = 0; i < checksumValue.Length; i++)
				checksum += encodingTable[checksumValue[i]].Value;
			checksum %= 43;
			// The check is computed even when IsChecksumEnabled is false. It is only written into
			// the bar data when the flag is set.
			char checksumChar = Code39Symbology.GetEncodingKeyForValue(encodingTable, checksum);

			StringBuilder barData = new StringBuilder();
			Code39Symbology.AppendBarDataInstructions(barData, encodingTable, '*', !this.AreStartStopCharactersVisible);
			for (int i = 0; i < newValue.Length; i++) {
				// Code 39 needs a narrow white gap between characters. One is written before every
				// character after the start, including the check and stop characters.
				barData.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.White1));
				barData.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
				string ch = this.PreprocessCharacter(newValue[i]);
				for (int j = 0; j < ch.Length; j++) {
					// Symbols within a shift pair also need the gap between them.
					if (j > 0)
						barData.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.White1));
					barData.Append(encodingTable[ch[j]].Instructions);
				}
				barData.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
			}
			//Add checksum bar data
			if (this.IsChecksumEnabled) {
				barData.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.White1));
				Code39Symbology.AppendBarDataInstructions(barData, encodingTable, checksumChar, true);
			}

			barData.Append(LinearBarCodeSymbology.GetInstructionChar(LinearBarCodeSymbologyInstruction.White1));
			Code39Symbology.AppendBarDataInstructions(barData, encodingTable, '*', !this.AreStartStopCharactersVisible);
			// DisplayValue shows neither the check character nor the shift pairs.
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
			get { return "Code 39"; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether a check character is encoded.
		/// </summary>
		/// <value>
		/// <c>true</c> if a check character is encoded; otherwise, <c>false</c>.
		/// </value>
		public bool IsChecksumEnabled {
			get { return (bool)GetValue(IsChecksumEnabledProperty); }
			set { SetValue(IsChecksumEnabledProperty, value); }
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
			if (value == null)
				return null;
			// These are the 43 data characters in the encoding table. '*' is excluded because it
			// serves as the start and stop character.
			const string allowedChars = "-$% ./+0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			foreach (char ch in value)
				if (allowedChars.IndexOf(ch) == -1)
					return new ValidationResult(string.Format(System.Globalization.CultureInfo.CurrentCulture, "The value '{0}' cannot be used with Code 39 because the character '{1}' is not able to be encoded by this symbology.", value, ch));
			return null;
		}
	}
}
