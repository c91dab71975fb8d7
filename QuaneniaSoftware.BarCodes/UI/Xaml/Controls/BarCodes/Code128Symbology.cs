/*
 * Turns a string into Code 128 bar data. OnValueChanged validates the value, builds the A, B and C
 * lookup tables and the pattern table, then walks the value position by position. At each position
 * GetCodeInstruction decides whether a start, code change or shift symbol is needed, using
 * IsCodeAOrBLongerRun to choose between A and B. AppendBarDataInstructions writes each symbol's
 * pattern, wrapped in instruction markers, and adds its weighted value to a running checksum.
 * After the data come the checksum modulo 103 and the stop symbol, and the result is stored in
 * BarData.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Controls;
using System.Globalization;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes
{
    /// <summary>
    /// Represents a Code 128 linear bar code.
    /// </summary>
    public class Code128Symbology : LinearBarCodeSymbology
    {
        /// <summary>Represents the Fnc1 character, which is the Start Char + Char 128.</summary>
        public const char Fnc1Char = (char)128;
        /// <summary>Represents the Fnc2 character, which is the Start Char + Char 129.</summary>
        public const char Fnc2Char = (char)129;
        /// <summary>Represents the Fnc3 character, which is the Start Char + Char 130.</summary>
        public const char Fnc3Char = (char)130;
        /// <summary>Represents the Fnc4 character, which is the Start Char + Char 131.</summary>
        public const char Fnc4Char = (char)131;
                
        /// <summary>
        /// Internal markers sit above the Fnc range. ValidateValue rejects any input character
        /// above Fnc4Char, so these never come from a validated value, only from GetCodeInstruction
        /// and the table builders.
        /// </summary>
        private const char ShiftChar = (char)132;
        private const char CodeAChar = (char)133;
        private const char CodeBChar = (char)134;
        private const char CodeCChar = (char)135;
        private const char StartAChar = (char)136;
        private const char StartBChar = (char)137;
        private const char StartCChar = (char)144;
        private const char StopChar = (char)145;
        /// <summary>
        /// Fills the first 100 slots of the Code C table so that positions 0 to 99 stand for digit
        /// pairs. It is never searched for, because a pair below 100 indexes the pattern table by
        /// its own number.
        /// </summary>
        private const char TwoNumbers = (char)146;

        /// <summary>
        /// Initializes a new instance of the <see cref="Code128Symbology"/> class.
        /// </summary>
        public Code128Symbology()
        {
            // As traced in OnValueChanged, this nine-digit default encodes as Start C, four digit
            // pairs, a change to Code B and the last digit.
            this.Value = "123456789";
            this.Instructions = CreateCharInstructionDictionary();
        }

        /// <summary>
        /// Appends the specific bar data instructions and returns the new checksum.
        /// </summary>
        /// <param name="barData">The value used to encode.</param>
        /// <param name="currentCode">The temporary instructions.</param>
        /// <param name="codeATable">The string containing the Code A characters.</param>
        /// <param name="codeBTable">The string containing the Code B characters.</param>
        /// <param name="codeCTable">The string containing the Code C characters.</param>
        /// <param name="encodingTable">The string array containing the encoding strings.</param>
        /// <param name="charValue">The character value to encode using the current instructions.</param>
        /// <param name="forceIsControlChar">Determines if the character should be forced to suppressed mode.</param>
        /// <param name="checksum">The current checksum</param>
        /// <param name="checksumCharCount">The number of chars used towards the checksum.</param>
        /// <returns>The value of the checksum after processing.</returns>
        private static int AppendBarDataInstructions(StringBuilder barData, char currentCode, string codeATable, string codeBTable, string codeCTable, string[] encodingTable, int charValue, bool forceIsControlChar, int checksum, int checksumCharCount)
        {
            int index;
            // The current set picks the table to search for charValue. The position found there is
            // the Code 128 symbol value, which selects the pattern and, times checksumCharCount,
            // gives the checksum term. For example, StartCChar (144) sits at position 105 in the C
            // table, so a start in C adds 105 × 1. Every character a validated value can reach
            // here is present in the table of the set chosen for it, so index lies between 0 and
            // 106.
            switch (currentCode)
            {
                case 'A':
                    index = codeATable.IndexOf((char)charValue);
                    // Values from 130 up (Fnc3, Fnc4 and the internal markers) are always framed
                    // as control characters. Fnc1, Fnc2 and ordinary characters are framed as
                    // encoded unless forceIsControlChar is set.
                    barData.Append(GetInstructionChar(forceIsControlChar || charValue >= 130 ? LinearBarCodeSymbologyInstruction.ControlCharacterStart : LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
                    barData.Append(encodingTable[index]);
                    checksum += index * checksumCharCount;
                    break;
                case 'B':
                    index = codeBTable.IndexOf((char)charValue);
                    barData.Append(GetInstructionChar(forceIsControlChar || charValue >= 130 ? LinearBarCodeSymbologyInstruction.ControlCharacterStart : LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
                    barData.Append(encodingTable[index]);
                    checksum += index * checksumCharCount;
                    break;
                case 'C':
                    // In set C, a value below 100 is a parsed digit pair whose number is already
                    // its symbol value. Values of 100 and above are marker characters looked up in
                    // the C table.
                    if (charValue < 100)
                    {
                        barData.Append(GetInstructionChar(forceIsControlChar ? LinearBarCodeSymbologyInstruction.ControlCharacterStart : LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
                        var data = encodingTable[charValue];

                        // A data pair's pattern is split after its first three characters into two
                        // encoded-character segments, the first closed here by CharacterEnd and
                        // the second by the one at the end of the method. A forced control symbol
                        // keeps its pattern as one segment.
                        if (forceIsControlChar)
                        {
                            barData.Append(data);
                        }
                        else
                        {
                            barData.Append(data.Substring(0, 3));
                            barData.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));
                            barData.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.EncodedCharacterStart));
                            barData.Append(data.Substring(3));
                        }

                        checksum += charValue * checksumCharCount;
                    }
                    else
                    {
                        index = codeCTable.IndexOf((char)charValue);
                        barData.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
                        barData.Append(encodingTable[index]);
                        checksum += index * checksumCharCount;
                    }
                    break;
                default:
                    // Reached only with '\0' as the set, which OnValueChanged uses for the
                    // checksum symbol. charValue is already a symbol value from 0 to 102, so it
                    // indexes the pattern table directly, and the checksum is returned unchanged.
                    barData.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.ControlCharacterStart));
                    barData.Append(encodingTable[charValue]);
                    break;
            }

            // Every branch ends up here, so each symbol in barData opens with a start instruction
            // and closes with CharacterEnd.
            barData.Append(GetInstructionChar(LinearBarCodeSymbologyInstruction.CharacterEnd));

            return checksum;
        }

        /// <summary>
        /// Builds the Code A lookup string, where symbol value n is the character at position n.
        /// ASCII 32–95 take positions 0–63 and control characters 0–31 take 64–95. The Fnc and
        /// marker characters follow from 96 up to the stop at 106, 107 entries in all.
        /// </summary>
        internal static string CreateCodeATable()
        {
            var builder = new StringBuilder();

            for (var index = 32; index <= 95; index++)
                builder.Append((char)index);

            for (var index = 0; index <= 31; index++)
                builder.Append((char)index);

            builder.Append(Fnc3Char);
            builder.Append(Fnc2Char);
            builder.Append(ShiftChar);
            builder.Append(CodeCChar);
            builder.Append(CodeBChar);
            builder.Append(Fnc4Char);
            builder.Append(Fnc1Char);
            builder.Append(StartAChar);
            builder.Append(StartBChar);
            builder.Append(StartCChar);
            builder.Append(StopChar);

            return builder.ToString();
        }

        /// <summary>
        /// Same layout for Code B: ASCII 32–127 take positions 0–95 and 96–106 hold the Fnc and
        /// marker characters. Fnc4Char is at 100 and CodeAChar at 101, whereas the A table has
        /// CodeBChar at 100 and Fnc4Char at 101.
        /// </summary>
        internal static string CreateCodeBTable()
        {
            var builder = new StringBuilder();

            for (var index = 32; index <= 127; index++)
                builder.Append((char)index);

            builder.Append(Fnc3Char);
            builder.Append(Fnc2Char);
            builder.Append(ShiftChar);
            builder.Append(CodeCChar);
            builder.Append(Fnc4Char);
            builder.Append(CodeAChar);
            builder.Append(Fnc1Char);
            builder.Append(StartAChar);
            builder.Append(StartBChar);
            builder.Append(StartCChar);
            builder.Append(StopChar);

            return builder.ToString();
        }

        /// <summary>
        /// Code C fills positions 0–99 with TwoNumbers so that its markers land on their symbol
        /// values: CodeB at 100, CodeA at 101, Fnc1 at 102, the three starts at 103–105 and the
        /// stop at 106.
        /// </summary>
        private static string CreateCodeCTable()
        {
            var builder = new StringBuilder();

            builder.Append(new string(TwoNumbers, 100));

            builder.Append(CodeBChar);
            builder.Append(CodeAChar);
            builder.Append(Fnc1Char);
            builder.Append(StartAChar);
            builder.Append(StartBChar);
            builder.Append(StartCChar);
            builder.Append(StopChar);

            return builder.ToString();
        }

        /// <summary>
        /// The pattern table is indexed by symbol value 0–106 and shared by all three code sets.
        /// Its strings are appended as they are into the bar data.
        /// </summary>
        private static string[] CreateEncodingTable()
        {
            var table = new string[107];

            table[0] = "AnAaAa"; table[1] = "AaAnAa"; table[2] = "AaAaAn";
            table[3] = "NaNaAw"; table[4] = "NaNwAa"; table[5] = "NwNaAa";
            table[6] = "NaAaNw"; table[7] = "NaAwNa"; table[8] = "NwAaNa";
            table[9] = "AaNaNw"; table[10] = "AaNwNa"; table[11] = "AwNaNa";
            table[12] = "NnAaWa"; table[13] = "NaAnWa"; table[14] = "NaAaWn";
            table[15] = "NnWaAa"; table[16] = "NaWnAa"; table[17] = "NaWaAn";
            table[18] = "AaWaNn"; table[19] = "AaNnWa"; table[20] = "AaNaWn";
            table[21] = "AnWaNa"; table[22] = "AaWnNa"; table[23] = "WnAnWn";
            table[24] = "WnNaAa"; table[25] = "WaNnAa"; table[26] = "WaNaAn";
            table[27] = "WnAaNa"; table[28] = "WaAnNa"; table[29] = "WaAaNn";
            table[30] = "AnAnAw"; table[31] = "AnAwAn"; table[32] = "AwAnAn";
            table[33] = "NnNwAw"; table[34] = "NwNnAw"; table[35] = "NwNwAn";
            table[36] = "NnAwNw"; table[37] = "NwAnNw"; table[38] = "NwAwNn";
            table[39] = "AnNwNw"; table[40] = "AwNnNw"; table[41] = "AwNwNn";
            table[42] = "NnAnWw"; table[43] = "NnAwWn"; table[44] = "NwAnWn";
            table[45] = "NnWnAw"; table[46] = "NnWwAn"; table[47] = "NwWnAn";
            table[48] = "WnWnAn"; table[49] = "AnNwWn"; table[50] = "AwNnWn";
            table[51] = "AnWnNw"; table[52] = "AnWwNn"; table[53] = "AnWnWn";
            table[54] = "WnNnAw"; table[55] = "WnNwAn"; table[56] = "WwNnAn";
            table[57] = "WnAnNw"; table[58] = "WnAwNn"; table[59] = "WwAnNn";
            table[60] = "WnDnNn"; table[61] = "AaNdNn"; table[62] = "DwNnNn";
            table[63] = "NnNaAd"; table[64] = "NnNdAa"; table[65] = "NaNnAd";
            table[66] = "NaNdAn"; table[67] = "NdNnAa"; table[68] = "NdNaAn";
            table[69] = "NnAaNd"; table[70] = "NnAdNa"; table[71] = "NaAnNd";
            table[72] = "NaAdNn"; table[73] = "NdAnNa"; table[74] = "NdAaNn";
            table[75] = "AdNaNn"; table[76] = "AaNnNd"; table[77] = "DnWnNn";
            table[78] = "AdNnNa"; table[79] = "NwDnNn"; table[80] = "NnNaDa";
            table[81] = "NaNnDa"; table[82] = "NaNaDn"; table[83] = "NnDaNa";
            table[84] = "NaDnNa"; table[85] = "NaDaNn"; table[86] = "DnNaNa";
            table[87] = "DaNnNa"; table[88] = "DaNaNn"; table[89] = "AnAnDn";
            table[90] = "AnDnAn"; table[91] = "DnAnAn"; table[92] = "NnNnDw";
            table[93] = "NnNwDn"; table[94] = "NwNnDn"; table[95] = "NnDnNw";
            table[96] = "NnDwNn"; table[97] = "DnNnNw"; table[98] = "DnNwNn";
            table[99] = "NnWnDn"; table[100] = "NnDnWn"; table[101] = "WnNnDn";
            table[102] = "DnNnWn"; table[103] = "AnNdNa"; table[104] = "AnNaNd";
            table[105] = "AnNaWa";
            // Entry 106 is used for the stop symbol, whose pattern string is one character longer
            // than the others.
            table[106] = "AwWnNnA";

            return table;
        }

        /// <summary>
        /// Returns the symbol to emit before the character at startIndex, or '\0' when the current
        /// set can encode that character directly. A currentCode of '\0' means no start symbol has
        /// been written yet.
        /// </summary>
        private static char GetCodeInstruction(string value, int startIndex, char currentCode, string codeATable, string codeBTable)
        {
            var consecutiveDigits = 0;
            var index = startIndex;

            // Counts whole digit pairs from startIndex. For "123456789" at index 0 this gives 4,
            // stopping because the final 9 has no partner. ValidateValue admits nothing above 131,
            // so the digits counted here are ASCII 0–9 and each pair parses as one number from 0
            // to 99.
            while (index + 1 < value.Length && Char.IsDigit(value[index]) && Char.IsDigit(value[index + 1]))
            {
                consecutiveDigits++;
                index += 2;
            }

            if (currentCode == '\0')
            {
                // Starting in C needs at least two pairs (four digits); a shorter digit run starts
                // in A or B instead.
                if (consecutiveDigits >= 2)
                    return StartCChar;

                var longerRun = IsCodeAOrBLongerRun(value, startIndex, codeATable, codeBTable);
                if (longerRun == 'A')
                    return StartAChar;
                else
                    return StartBChar;
            }
            else if (currentCode == 'C')
            {
                // C is kept while at least one full pair remains at startIndex. This guarantees
                // OnValueChanged finds two digits to parse at this position.
                if (consecutiveDigits > 0)
                    return '\0';

                var longerRun = IsCodeAOrBLongerRun(value, startIndex, codeATable, codeBTable);
                if (longerRun == 'A')
                    return CodeAChar;
                else
                    return CodeBChar;
            }
            else
            {
                // From A or B, switching to C likewise needs two pairs; a single pair stays in the
                // current set.
                if (consecutiveDigits >= 2)
                    return CodeCChar;

                // If only this character is foreign to the current set and the next one fits, a
                // one-character shift is chosen; otherwise the set changes outright. A shift is
                // returned only when another character follows.
                if (currentCode == 'A')
                {
                    if (codeATable.IndexOf(value[startIndex]) != -1)
                        return '\0';
                    else if (startIndex + 1 < value.Length && codeATable.IndexOf(value[startIndex + 1]) != -1)
                        return ShiftChar; // Shift to B
                    else
                        return CodeBChar; // Change To B
                }
                else
                {
                    if (codeBTable.IndexOf(value[startIndex]) != -1)
                        return '\0';
                    else if (startIndex + 1 < value.Length && codeBTable.IndexOf(value[startIndex + 1]) != -1)
                        return ShiftChar; // Shift to A
                    else
                        return CodeAChar; // Change To A
                }
            }
        }

        /// <summary>
        /// Counts how many characters in a row from startIndex are present in the A table and in
        /// the B table, and names the set with the longer run. For "\tab", the A run is 1 (the tab)
        /// and the B run is 0, giving 'A'.
        /// </summary>
        private static char IsCodeAOrBLongerRun(string value, int startIndex, string codeATable, string codeBTable)
        {
            var codeACount = 0;
            var codeBCount = 0;

            var index = startIndex;
            // The post-increment advances index even when the test fails, which has no effect
            // because index is reset before the B scan.
            while (index < value.Length && codeATable.IndexOf(value[index++]) != -1)
            {
                codeACount++;
            }

            index = startIndex;
            while (index < value.Length && codeBTable.IndexOf(value[index++]) != -1)
            {
                codeBCount++;
            }

            // Ties give '\0', and GetCodeInstruction treats that the same as 'B'. A valid
            // character is present in at least one table, so at least one count is positive.
            if (codeACount > codeBCount) return 'A';
            if (codeBCount > codeACount) return 'B';
            return '\0';
        }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public override string DisplayName
        {
            get { return "Code 128"; }
        }

        /// <summary>
        /// Called when the <see cref="LinearBarCodeSymbology.Value"/> property changes.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected override void OnValueChanged(string oldValue, string newValue)
        {
            // Invalid input throws before DisplayValue or BarData is assigned, so both keep their
            // previous values.
            var validationResult = this.ValidateValue(newValue);
            if (validationResult != null)
                throw new ArgumentException(validationResult.ErrorMessage);

            // The tables are rebuilt on every change; they depend only on the constants.
            var codeATable = CreateCodeATable();
            var codeBTable = CreateCodeBTable();
            var codeCTable = CreateCodeCTable();

            var table = CreateEncodingTable();

            var barData = new StringBuilder();
            // '\0' tells GetCodeInstruction that a start symbol must be chosen first.
            var currentCode = '\0';
            var checksum = 0;
            // This is the weight of the next checksum term. Start symbols are passed a fixed
            // weight of 1 without advancing this counter, so the first data symbol also gets
            // weight 1, as Code 128 requires.
            var checksumCharCount = 0;

            if (!String.IsNullOrEmpty(newValue))
            {
                char instruction;
                // For "123456789": StartC adds 105×1, and the pairs 12, 34, 56 and 78 add 12×1,
                // 34×2, 56×3 and 78×4. At the final 9 the set changes to B (100×5), and 9, with B
                // value 25, adds 25×6. The sum 1315 modulo 103 gives a checksum of 79.
                for (var index = 0; index < newValue.Length; index++)
                {
                    instruction = GetCodeInstruction(newValue, index, currentCode, codeATable, codeBTable);

                    // Start symbols set currentCode before appending, so they are looked up in
                    // their own set. Shift and change symbols are appended in the set they leave,
                    // whose table gives their value, and only then switch it.
                    switch (instruction)
                    {
                        case StartAChar:
                            currentCode = 'A';
                            checksum = AppendBarDataInstructions(barData, currentCode, codeATable, codeBTable, codeCTable, table, instruction, true, checksum, 1);
                            break;
                        case StartBChar:
                            currentCode = 'B';
                            checksum = AppendBarDataInstructions(barData, currentCode, codeATable, codeBTable, codeCTable, table, instruction, true, checksum, 1);
                            break;
                        case StartCChar:
                            currentCode = 'C';
                            checksum = AppendBarDataInstructions(barData, currentCode, codeATable, codeBTable, codeCTable, table, instruction, true, checksum, 1);
                            break;
                        case ShiftChar:
                            checksum = AppendBarDataInstructions(barData, currentCode, codeATable, codeBTable, codeCTable, table, instruction, true, checksum, ++checksumCharCount);
                            // A shift flips between A and B just for the character encoded later
                            // in this iteration.
                            currentCode = (currentCode == 'A') ? 'B' : 'A';
                            break;
                        case CodeAChar: // Change to A
                            checksum = AppendBarDataInstructions(barData, currentCode, codeATable, codeBTable, codeCTable, table, instruction, true, checksum, ++checksumCharCount);
                            currentCode = 'A';
                            break;
                        case CodeBChar: // Change To B
                            checksum = AppendBarDataInstructions(barData, currentCode, codeATable, codeBTable, codeCTable, table, instruction, true, checksum, ++checksumCharCount);
                            currentCode = 'B';
                            break;
                        case CodeCChar: // Change To C
                            checksum = AppendBarDataInstructions(barData, currentCode, codeATable, codeBTable, codeCTable, table, instruction, true, checksum, ++checksumCharCount);
                            currentCode = 'C';
                            break;
                    }

                    if (currentCode != 'C')
                    {
                        checksum = AppendBarDataInstructions(barData, currentCode, codeATable, codeBTable, codeCTable, table, newValue[index], false, checksum, ++checksumCharCount);
                    }
                    else
                    {
                        // In C, each iteration consumes two characters, parsed as one number from
                        // 0 to 99. GetCodeInstruction only keeps or enters C when a full pair
                        // starts at index, so both digits are there.
                        var number = Int32.Parse(newValue.Substring(index, 2), System.Globalization.CultureInfo.InvariantCulture);
                        checksum = AppendBarDataInstructions(barData, currentCode, codeATable, codeBTable, codeCTable, table, number, false, checksum, ++checksumCharCount);
                        // Skips the second digit of the pair; the loop's own increment moves past
                        // the first.
                        index++;
                    }

                    // If a forced shift, go ahead and switch back
                    if (instruction == ShiftChar && index < newValue.Length - 1)
                    {
                        // Restores the set the shift left, so the next character is judged against
                        // the original set. Because a shift is only chosen when another character
                        // follows, this condition holds whenever a shift was emitted.
                        currentCode = (currentCode == 'A') ? 'B' : 'A';
                    }
                }

                // Calculate the Checksum
                checksum %= 103;
                // The checksum symbol is written with '\0' as the set, so its value 0–102 indexes
                // the pattern table directly. The returned sum is no longer needed and is
                // discarded.
                AppendBarDataInstructions(barData, '\0', codeATable, codeBTable, codeCTable, table, checksum, true, checksum, ++checksumCharCount);

                // Append Stop
                AppendBarDataInstructions(barData, currentCode, codeATable, codeBTable, codeCTable, table, StopChar, true, checksum, ++checksumCharCount);
            }

            // For a null or empty value nothing was appended, so BarData becomes an empty string.
            this.DisplayValue = newValue;
            this.BarData = barData.ToString();
        }

        /// <summary>
        /// Checks to see if the specified value is valid.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>A <see cref="ValidationResult"/> instance if validation fails; otherwise, <c>null</c>.</returns>
        public override ValidationResult ValidateValue(string value)
        {
            // Null and empty values are OK, no need to validate
            if (value == null)
                return null;

            // Together the two tables hold every character from 0 to 131 plus the markers above,
            // so with the first test this accepts exactly characters 0 to 131. An empty string
            // skips the loop and returns null.
            var codeATable = CreateCodeATable();
            var codeBTable = CreateCodeBTable();

            // The Fnc constants are in the tables; the internal markers above them are not valid
            // input.
            foreach (var c in value)
                if ((c > Fnc4Char) || ((codeATable.IndexOf(c) == -1) && (codeBTable.IndexOf(c) == -1)))
                    return new ValidationResult(String.Format(CultureInfo.CurrentCulture, 
                        "The value '{0}' cannot be used with Code 128 because the character '{1}' is not able to be encoded by this symbology.", value, c));

            return null;
        }
    }
}
