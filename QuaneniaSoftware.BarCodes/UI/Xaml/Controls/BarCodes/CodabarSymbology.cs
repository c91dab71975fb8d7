using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Text;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes
{
    /// <summary>
    /// Represents the Codabar bar code symbology.
    /// </summary>
    public class CodabarSymbology : LinearBarCodeSymbology
    {
        /// <summary>
        /// Identifies the <see cref="AreStartStopCharactersVisible"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AreStartStopCharactersVisibleProperty =
            DependencyProperty.Register("AreStartStopCharactersVisible", typeof(bool), typeof(CodabarSymbology),
            new PropertyMetadata(false, OnAreStartStopCharactersVisiblePropertyValueChanged));

        /// <summary>
        /// Initializes a new instance of the <see cref="CodabarSymbology"/> class.
        /// </summary>
        public CodabarSymbology()
        {
            // The default value is valid, so setting it here builds bar data straight away through
            // OnValueChanged.
            this.Value = "A123456789B";
            this.Instructions = CreateCharInstructionDictionary();
        }

        /// <summary>
        /// Appends the specified character as bar instructions.
        /// </summary>
        /// <param name="barData">A <see cref="StringBuilder"/> containing the in-progress bar data being built.</param>
        /// <param name="encodingTable">The encoding table used to encode characters.</param>
        /// <param name="ch">The character to encode.</param>
        /// <param name="isControlChar">Whether the character is a start/stop control character.</param>
        private static void AppendBarDataInstructions(StringBuilder barData, Dictionary<char, string> encodingTable, char ch, bool isControlChar)
        {
            barData.Append(GetInstructionChar(isControlChar ? LinearBarCodeSymbologyInstruction.ControlCharacterStart : LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
            // The lookup relies on validation having limited every character to the table's 20
            // keys.
            barData.Append(encodingTable[ch]);
            barData.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
        }

        /// <summary>
        /// Creates the encoding table used to encode characters.
        /// </summary>
        /// <returns>
        /// An encoding table used to encode characters.
        /// </returns>
        private static Dictionary<char, string> CreateEncodingTable()
        {
            // Every entry has seven symbols. The four letter keys are accepted only as the first
            // or last character, and the others only in the inner content.
            var result = new Dictionary<char, string>();
            result['0'] = "NnNnNaA";
            result['1'] = "NnNnAaN";
            result['2'] = "NnNaNnA";
            result['3'] = "AaNnNnN";
            result['4'] = "NnAnNaN";
            result['5'] = "AnNnNaN";
            result['6'] = "NaNnNnA";
            result['7'] = "NaNnAnN";
            result['8'] = "NaAnNnN";
            result['9'] = "AnNaNnN";
            result['-'] = "NnNaAnN";
            result['$'] = "NnAaNnN";
            result[':'] = "AnNnAnA";
            result['/'] = "AnAnNnA";
            result['.'] = "AnAnAnN";
            result['+'] = "NnAnAnA";
            result['A'] = "NnAaNaN";
            result['B'] = "NaNaNnA";
            result['C'] = "NnNaNaA";
            result['D'] = "NnNaAaN";
            return result;
        }

        /// <summary>
        /// Called when the <see cref="AreStartStopCharactersVisible"/> property value has changed.
        /// </summary>
        /// <param name="obj">The <see cref="DependencyObject"/> the property value was set on.</param>
        /// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
        private static void OnAreStartStopCharactersVisiblePropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var codabarSymbology = (CodabarSymbology)obj;
            // The bar data is rebuilt before Refresh so the redraw uses the new visibility
            // setting. If the current value is invalid, this throws.
            codabarSymbology.UpdateBarData(codabarSymbology.Value);
            codabarSymbology.Refresh();
        }

        /// <summary>
        /// Updates the bar data based on the specified value.
        /// </summary>
        /// <param name="newValue">The value to use.</param>
        private void UpdateBarData(string newValue)
        {
            // Validate first
            var validationResult = this.ValidateValue(newValue);
            // Validation must come before encoding. The table lookup throws for any character it
            // lacks, and a value shorter than 3 characters would not have distinct start and stop
            // ends.
            if (validationResult != null)
                throw new ArgumentException(validationResult.ErrorMessage);
            if (newValue == null)
            {
                this.DisplayValue = string.Empty;
                this.BarData = string.Empty;
                return;
            }

            // The table is rebuilt on every update and is not shared between calls.
            var encodingTable = CreateEncodingTable();
            var sb = new StringBuilder();

            // The start character is drawn with an extended bar when it is hidden from the text,
            // so it stands apart from the readable digits. When it is visible it is drawn like any
            // other character.
            AppendBarDataInstructions(sb, encodingTable, newValue[0], !this.AreStartStopCharactersVisible);
            // Only the inner characters are covered here. The start and stop characters are
            // appended separately because they may use extended bars.
            for (var i = 1; i < (newValue.Length - 1); i++)
            {
                // Each character after the first is preceded by one White1 gap. For "A123456789B"
                // that gives 11 characters and 10 gaps.
                sb.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.White1));
                AppendBarDataInstructions(sb, encodingTable, newValue[i], false);
            }
            sb.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.White1));
            // The stop character takes the same extended or normal form as the start character, so
            // both ends match.
            AppendBarDataInstructions(sb, encodingTable, newValue[newValue.Length - 1], !this.AreStartStopCharactersVisible);

            // Hiding the start and stop characters trims one character from each end:
            // "A123456789B" displays as "123456789". Validation guarantees at least 3 characters,
            // so the substring is never empty.
            this.DisplayValue = (this.AreStartStopCharactersVisible ? newValue : newValue.Substring(1, newValue.Length - 2));
            this.BarData = sb.ToString();
        }

        /// <summary>
        /// Gets or sets whether the start and stop characters are visible.
        /// </summary>
        public bool AreStartStopCharactersVisible
        {
            get
            {
                return (bool)this.GetValue(CodabarSymbology.AreStartStopCharactersVisibleProperty);
            }
            set
            {
                this.SetValue(CodabarSymbology.AreStartStopCharactersVisibleProperty, value);
            }
        }

        /// <summary>
        /// Gets the display name of the symbology.
        /// </summary>
        /// <returns>The display name of the symbology.</returns>
        public override string DisplayName
        {
            get { return "Codabar"; }
        }

        /// <summary>
        /// Handles when the current value changes.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected override void OnValueChanged(string oldValue, string newValue)
        {
            this.UpdateBarData(newValue);
        }

		/// <summary>
		/// Validates the specified value.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns>
		/// A <see cref="ValidationResult"/> encapsulating the result of the validation; otherwise, <see langword="null"/>
		/// if validation succeeded.
		/// </returns>
		public override ValidationResult ValidateValue(string value)
        {
			// A null value passes validation here.
			if (value == null)
				return null;

			// At least three characters are needed: a start character, one or more content
			// characters, and a stop character.
			if (value.Length < 3)
				return new ValidationResult("Codabar values must be more than 2 characters in length.");

			// Start and stop characters are limited to uppercase A–D. Lowercase letters are
			// rejected.
			var isValidStartStopChar = "ABCD".IndexOf(value[0]) != -1;
			if (!isValidStartStopChar)
				return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "The value '{0}' cannot be used with Codabar because it does not start with an 'A', 'B', 'C' or 'D'.", value));

			isValidStartStopChar = "ABCD".IndexOf(value[value.Length - 1]) != -1;
			if (!isValidStartStopChar)
				return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "The value '{0}' cannot be used with Codabar because it does not end with an 'A', 'B', 'C' or 'D'.", value));

			// These are the only characters allowed between the start and stop characters. A–D
			// inside the value are rejected even though they are in the encoding table.
			const string allowedChars = "0123456789-$:/.+";
			// Validate the inner content
			for (var i = 1; i < (value.Length - 1); i++)
			{
				var isValidContentChar = allowedChars.IndexOf(value[i]) != -1;
				if (!isValidContentChar)
					return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "The value '{0}' cannot be used with Codabar because the character '{1}' within the content of the value is not able to be encoded by this symbology.", value, value[i]));
			}

			return null;
        }
    }
}
