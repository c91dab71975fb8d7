namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;

    /// <summary>Represents a helper for implementing a <see cref="Int32Editor" />.</summary>
    internal static class Int32Helper
    {
        /// <summary>
        /// "D" writes whole numbers with no group separators, which TryConvertFromString's first
        /// parse reads back directly.
        /// </summary>
        public const string DefaultFormat = "D";
        public const int DefaultInt32 = 0;
        public const int DefaultLargeChangeInt32 = 5;
        public const int DefaultMinInt32 = -1000000;
        public const int DefaultMaxInt32 = 1000000;
        public const int DefaultSmallChangeInt32 = 1;


        /// <summary>Converts the specified value to a string value for editing using the specified settings.</summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="format">The string format to use.</param>
        /// <returns>The string value.</returns>
        public static string ConvertToString(int? value, string format)
        {
            if (value == null)
                return null;
            // The current culture is used here and in TryConvertFromString, so text written in one
            // culture parses back in the same culture.
            return ((int)value).ToString(format, CultureInfo.CurrentCulture);
        }
        
        
        /// <summary>
        /// Returns a generated collection of <see cref="IPart" />s for the specified settings.
        /// </summary>
        /// <param name="format">The string format.</param>
        /// <param name="culture">The culture settings.</param>
        /// <returns>
        /// The generated collection of <see cref="IPart" />s.
        /// </returns>
        public static IList<IPart> GenerateParts(string format, CultureInfo culture)
        {
            // Resolve format
            format = GetResolvedFormat(format, culture);

            // Generate parts list
            List<IPart> parts = new List<IPart>();
            Int32Part part = new Int32Part();
            part.Format = format;
            parts.Add(part);

            // Return generated parts
            return new ReadOnlyCollection<IPart>(parts);
        }
        
        
        /// <summary>
        /// Gets the resolved format to use.
        /// </summary>
        /// <param name="format">The string format.</param>
        /// <param name="culture">The culture info.</param>
        /// <returns>
        /// The resolved format string.
        /// </returns>
        public static string GetResolvedFormat(string format, CultureInfo culture)
        {
            // Use current culture if NULL
            if (culture == null)
                culture = CultureInfo.CurrentCulture;

            // Remove whitespace
            if (format != null)
                format = format.Trim();

            // Default format if NULL or empty
            if (String.IsNullOrEmpty(format))
                format = DefaultFormat;

            return format;
        }
        
        
        /// <summary>Returns the incremented value.</summary>
        /// <param name="value">The value on which to perform the increment.</param>
        /// <param name="delta">The amount to increment (positive) or decrement (negative).</param>
        /// <param name="minimum">The minimum value or NULL for the data type minimum.</param>
        /// <param name="maximum">The maximum value or NULL for the data type maximum.</param>
        /// <returns>The incremented number.</returns>
        public static int Increment(int value, int delta, int? minimum, int? maximum)
        {
            // A null bound means no limit within the int range.
            int min = minimum ?? Int32.MinValue;
            int max = maximum ?? Int32.MaxValue;
            try
            {
                // The checked addition throws instead of wrapping, so int.MaxValue + 1 becomes the
                // upper bound rather than int.MinValue.
                value = Range(checked(value + delta), min, max);
            }
            catch (OverflowException)
            {
                // Overflow can only happen past an int limit, so the bound on the side of travel
                // is the right result.
                value = delta > 0 ? max : min;
            }
            return value;
        }
        
        
        /// <summary>
        /// Gets the maximum of the two specified values.
        /// </summary>
        /// <param name="left">The first value to evaluate.</param>
        /// <param name="right">The second value to evaluate.</param>
        /// <returns>
        /// The maximum of the two specified values.
        /// </returns>
        public static int Max(int left, int right)
        {
            if (left > right)
                return left;
            return right;
        }
        
        
        /// <summary>
        /// Gets the minimum of the two specified values.
        /// </summary>
        /// <param name="left">The first value to evaluate.</param>
        /// <param name="right">The second value to evaluate.</param>
        /// <returns>
        /// The minimum of the two specified values.
        /// </returns>
        public static int Min(int left, int right)
        {
            if (left < right)
                return left;
            return right;
        }


        /// <summary>
        /// Gets the string separator to use when editing parts.
        /// </summary>
        public static string PartSeparator
        {
            get
            {
                // In cultures whose decimal separator is a comma, the semicolon keeps part
                // separators from clashing with numbers, giving "; " instead of ", ".
                char partSeparator = ',';
                string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (!String.IsNullOrEmpty(decimalSeparator) && (partSeparator == decimalSeparator[0]))
                    partSeparator = ';';
                return partSeparator + " ";
            }
        }


        /// <summary>
        /// Ranges the specified value between the specified minimum and maximum value.
        /// </summary>
        /// <param name="value">The value to evaluate.</param>
        /// <param name="min">The minimum value.</param>
        /// <param name="max">The maximum value.</param>
        /// <returns>
        /// The range-constrained value.
        /// </returns>
        public static int Range(int value, int min, int max)
        {
            // When min is greater than max, min wins; with min 10 and max 5 the result is always
            // 10.
            return Max(min, Min(value, max));
        }


        /// <summary>
        /// Attempts to convert the specified string to its <see cref="Int32" /> value.
        /// </summary>
        /// <param name="text">The text string to evaluate.</param>
        /// <param name="format">The string format to use.</param>
        /// <param name="value">The converted value.</param>
        /// <returns>
        /// True if the text was successfully converted; otherwise false.
        /// </returns>
        public static bool TryConvertFromString(string text, string format, out int? value)
        {
            value = null;

            // Check for NULL
            if (String.IsNullOrEmpty(text))
                return true;

            int temp;
            // The strict parse is tried first, allowing only sign and surrounding whitespace.
            if (Int32.TryParse(text, NumberStyles.Integer | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite , CultureInfo.CurrentCulture, out temp))
            {
                value = temp;
                return true;
            }
            // NumberStyles.Any also allows group separators, currency symbols, parentheses and
            // exponents, but the result must still be a whole number in range.
            if (Int32.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out temp))
            {
                value = temp;
                return true;
            }
            return false;
        }
    }
}
