namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.Linq;

	/// <summary>
	/// Represents helper members useful for <see cref="Double"/> objects.
	/// </summary>
	internal static class DoubleHelper {
		public const string DefaultFormat = "G";
		public const double DefaultDouble = 0;
		public const double DefaultLargeChangeDouble = 5;
		public const double DefaultMaxDouble = 1000000;
		public const double DefaultMinDouble = -1000000;
		/// <summary>
		/// Min, Max and Range round their results to this many decimal places.
		/// </summary>
		private const Int32 RoundingDecimalPlace = 8;
		public const double DefaultSmallChangeDouble = 1;

		/// <summary>
		/// Converts a double value to a string representation.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="format">The .NET format to use to convert the value.</param>
		/// <returns>The double value as a string.</returns>
		public static string ConvertToString(Double? value, string format) {
			if (!value.HasValue)
				return null;
			// The current culture is always used here, not the culture given to GenerateParts.
			return value.Value.ToString(format, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Generates all the parts used for a double value based on the specified format.
		/// </summary>
		/// <param name="format">The .NET format string to use when generating the parts.</param>
		/// <param name="culture">The optional culture that should be used to determine formatting.</param>
		/// <returns>A collection of parts for the specified format.</returns>
		public static IList<IPart> GenerateParts(string format, CultureInfo culture) {
			// Make sure the format is fully resolved
			format = DoubleHelper.GetResolvedFormat(format, culture);

			// Generate the parts
			List<IPart> parts = new List<IPart>();
				
			// Add double part
			parts.Add(new DoublePart() { Format = format });

			return new ReadOnlyCollection<IPart>(parts);
		}

		/// <summary>
		/// Gets the resolved .NET format.
		/// </summary>
		/// <param name="format">The format to check for resolution.</param>
		/// <param name="culture">The culture to use.</param>
		/// <returns>The resolved format.</returns>
		public static string GetResolvedFormat(string format, CultureInfo culture) {
			// Use current culture if one was not specified
			if (culture == null)
				culture = CultureInfo.CurrentCulture;

			// Trim any whitespace
			if (format != null)
				format = format.Trim();

			// Check for custom format
			if (string.IsNullOrEmpty(format))
				format = DoubleHelper.DefaultFormat;

			return format;
		}

		/// <summary>
		/// Returns the specified value incremented by the specified delta amount.
		/// </summary>
		/// <param name="value">The value to increment.</param>
		/// <param name="delta">The amount to increment.</param>
		/// <param name="minimum">The optional minimum value for which to not go lower.</param>
		/// <param name="maximum">The optional maximum value for which to not go higher.</param>
		/// <returns>The incremented value.</returns>
		public static Double Increment(Double value, Double delta, Double? minimum, Double? maximum) {
			// Without bounds the limits are the Int32 range, not the double range, so unbounded
			// values are capped near ±2.1 billion.
			Double min = minimum ?? Int32.MinValue;
			Double max = maximum ?? Int32.MaxValue;

			try {
				// Adding doubles does not throw OverflowException, so results outside the bounds
				// are handled by Range alone.
				value = DoubleHelper.Range(value + delta, min, max);
			}
			catch (OverflowException) {
				value = delta > 0 ? max : min;
			}
			return value;
		}

		/// <summary>
		/// Returns the maximum of two <see cref="Double"/> values.
		/// </summary>
		/// <param name="left">A <see cref="Double"/> value to compare with <paramref name="right"/>.</param>
		/// <param name="right">A <see cref="Double"/> value to compare with <paramref name="left"/>.</param>
		/// <returns>The maximum value of the range.</returns>
		public static double Max(double left, double right) {
			// Rounding keeps accumulated error from steps such as 0.1 out of stored values.
			// Example: 0.1 + 0.2 gives 0.3.
			return Math.Round(left > right ? left : right, RoundingDecimalPlace);
		}

		/// <summary>
		/// Returns the minimum of two <see cref="Double"/> values.
		/// </summary>
		/// <param name="left">A <see cref="Double"/> value to compare with <paramref name="right"/>.</param>
		/// <param name="right">A <see cref="Double"/> value to compare with <paramref name="left"/>.</param>
		/// <returns>The minimum value of the range.</returns>
		public static double Min(double left, double right) {
			return Math.Round(left < right ? left : right, RoundingDecimalPlace);
		}

		public static string PartSeparator {
			// Doubles and corner radii share Int32Helper's separator, so they split text the same
			// way.
			get { return Int32Helper.PartSeparator; }
		}

		/// <summary>
		/// Returns the specified value within the specified range.
		/// </summary>
		/// <param name="value">The value to bind to the <paramref name="min"/> and <paramref name="max"/> values.</param>
		/// <param name="min">The minimum value.</param>
		/// <param name="max">The maximum value.</param>
		/// <returns><paramref name="min"/> if <paramref name="value"/> is less than <paramref name="min"/>; <paramref name="value"/> if <paramref name="value"/> is between <paramref name="min"/> and <paramref name="max"/>; <paramref name="max"/> if <paramref name="value"/> is greater than <paramref name="max"/>.</returns>
		public static double Range(double value, double min, double max) {
			// When min is greater than max, min wins.
			return Math.Round(DoubleHelper.Max(min, DoubleHelper.Min(value, max)), RoundingDecimalPlace);
		}

		/// <summary>
		/// Converts a string representation of a double value to the value.
		/// </summary>
		/// <param name="text">A textual representation of a double value.</param>
		/// <param name="format">The .NET format to use to convert the value.</param>
		/// <param name="value">When this method returns, contains the value of the parsed double text or <c>null</c> if the conversion fails. The conversion fails if the text parameter is invalid.</param>
		/// <returns>true if the text parsed successfully; otherwise, false.</returns>
		public static bool TryConvertFromString(string text, string format, out Double? value) {
			// Like CornerRadiusHelper, null or empty text counts as a successful parse to null.
			value = null;

			// Treat null or empty text as null if allowed
			if (string.IsNullOrEmpty(text))
				return true;

			Double parsedValue;
			// The strict Float style is tried first. NumberStyles.Any then also accepts thousands
			// separators, currency symbols and parentheses, so "(1,234)" parses as -1234 in the
			// current culture.
			if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out parsedValue)) {
				value = parsedValue;
				return true;
			}
			// The format argument is not used for parsing. Only the current culture's number
			// conventions are applied.
			if (double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out parsedValue)) {
				value = parsedValue;
				return true;
			}

			return false;
		}
	}
}
