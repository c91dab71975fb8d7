namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using Windows.UI.Xaml;

	/// <summary>
	/// Represents helper members useful for <see cref="CornerRadius"/> objects.
	/// </summary>
	internal static class CornerRadiusHelper {

		/// <summary>
		/// All four corners are zero, the same value as DefaultMinCornerRadius.
		/// </summary>
		public static readonly CornerRadius DefaultCornerRadius = new CornerRadius(0, 0, 0, 0);
		public const string DefaultFormat = "G";
		/// <summary>
		/// This is the single-corner form of DefaultMaxCornerRadius, which caps every corner at 50.
		/// </summary>
		public const double DefaultMaxCornerRadiusDouble = 50.0;
		public static readonly CornerRadius DefaultLargeChangeCornerRadius = new CornerRadius(5, 5, 5, 5);
		public static readonly CornerRadius DefaultMaxCornerRadius = new CornerRadius(50, 50, 50, 50);
		public static readonly CornerRadius DefaultMinCornerRadius = new CornerRadius(0, 0, 0, 0);
		public static readonly CornerRadius DefaultSmallChangeCornerRadius = new CornerRadius(1, 1, 1, 1);

		/// <summary>
		/// Converts a corner radius value to a string representation.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="format">The .NET format to use to convert the value.</param>
		/// <returns>The corner radius value as a string.</returns>
		public static string ConvertToString(CornerRadius? value, string format) {
			// A null radius gives null text rather than an empty string, so callers can tell "no
			// value" from "blank".
			if (!value.HasValue)
				return null;

			// Round "G" values to prevent conversion errors commonly seen in .NET
			double topLeft = value.Value.TopLeft;
			double topRight = value.Value.TopRight;
			double bottomRight = value.Value.BottomRight;
			double bottomLeft = value.Value.BottomLeft;
			// Only the general format is rounded to four places, so 0.30000000000000004 shows as
			// "0.3". Other formats such as "N2" or "F3" already fix their own precision and are
			// passed through unchanged.
			switch (format) {
				case "g":
				case "G":
					topLeft = Math.Round(topLeft, 4);
					topRight = Math.Round(topRight, 4);
					bottomRight = Math.Round(bottomRight, 4);
					bottomLeft = Math.Round(bottomLeft, 4);
					break;
			}

			// Corners are written in the order top left, top right, bottom right, bottom left.
			// GenerateParts and TryConvertFromString assume the same order.
			StringBuilder builder = new StringBuilder();
			// Top Left
			builder.Append(DoubleHelper.ConvertToString(topLeft, format));

			// Separator
			builder.Append(DoubleHelper.PartSeparator);

			// Top Right
			builder.Append(DoubleHelper.ConvertToString(topRight, format));

			// Separator
			builder.Append(DoubleHelper.PartSeparator);

			// Bottom Right
			builder.Append(DoubleHelper.ConvertToString(bottomRight, format));

			// Separator
			builder.Append(DoubleHelper.PartSeparator);

			// Bottom Left
			builder.Append(DoubleHelper.ConvertToString(bottomLeft, format));

			// Example: (1, 2.5, 0, 4) with "G" gives "1", "2.5", "0" and "4" joined by
			// DoubleHelper.PartSeparator.
			return builder.ToString();
		}

		/// <summary>
		/// Generates all the parts used for a corner radius value based on the specified format.
		/// </summary>
		/// <param name="format">The .NET format string to use when generating the parts.</param>
		/// <param name="culture">The optional culture that should be used to determine formatting.</param>
		/// <returns>A collection of parts for the specified format.</returns>
		public static IList<IPart> GenerateParts(string format, CultureInfo culture) {
			// Get the resolved format and continue
			format = DoubleHelper.GetResolvedFormat(format, culture);

			// Generate the parts
			List<IPart> parts = new List<IPart>();

			// Add top left corner part
			parts.Add(new CornerRadiusTopLeftPart() { Format = format });

			// Add separator literal
			parts.Add(new LiteralPart() { Text = DoubleHelper.PartSeparator });

			// Add top right corner part
			parts.Add(new CornerRadiusTopRightPart() { Format = format });

			// Add separator literal
			parts.Add(new LiteralPart() { Text = DoubleHelper.PartSeparator });

			// Add bottom right corner part
			parts.Add(new CornerRadiusBottomRightPart() { Format = format });

			// Add separator literal
			parts.Add(new LiteralPart() { Text = DoubleHelper.PartSeparator });

			// Add bottom left corner part
			parts.Add(new CornerRadiusBottomLeftPart() { Format = format });

			// Return the parts
			return new ReadOnlyCollection<IPart>(parts);
		}

		/// <summary>
		/// Returns the corner radius incremented by <paramref name="delta"/>.
		/// </summary>
		/// <param name="value">The value to increment.</param>
		/// <param name="delta">The amount to increment.</param>
		/// <param name="minimum">The optional minimum value for which to not go lower.</param>
		/// <param name="maximum">The optional maximum value for which to not go higher.</param>
		/// <returns>The incremented value.</returns>
		public static CornerRadius IncrementBottomLeft(CornerRadius value, double delta, CornerRadius? minimum, CornerRadius? maximum) {
			// Only the bottom-left corner of the bounds is narrowed. The other three corners of
			// minNew and maxNew copy the current value, so Range leaves them unchanged. With no
			// minimum the lower bound is 0.
			CornerRadius minNew = new CornerRadius(value.TopLeft, value.TopRight, value.BottomRight, minimum.HasValue ? minimum.Value.BottomLeft : 0);
			// With no maximum, double.MaxValue means the corner has no upper cap.
			CornerRadius maxNew = new CornerRadius(value.TopLeft, value.TopRight, value.BottomRight, maximum.HasValue ? maximum.Value.BottomLeft : double.MaxValue);
			try {
				// The corner is floored at zero before clamping, so a negative delta can never
				// produce a negative radius. Example: 3 with delta -5 gives 0.
				value.BottomLeft = Math.Max(0, value.BottomLeft + delta);
				value = CornerRadiusHelper.Range(value, minNew, maxNew);
			}
			catch (ArgumentException) {
				// If CornerRadius rejects a value, the result snaps to the bound in the direction
				// of travel. A zero delta snaps to the minimum.
				value = delta > 0 ? maxNew : minNew;
			}
			return value;
		}

		/// <summary>
		/// Returns the corner radius incremented by <paramref name="delta"/>.
		/// </summary>
		/// <param name="value">The value to increment.</param>
		/// <param name="delta">The amount to increment.</param>
		/// <param name="minimum">The optional minimum value for which to not go lower.</param>
		/// <param name="maximum">The optional maximum value for which to not go higher.</param>
		/// <returns>The incremented value.</returns>
		public static CornerRadius IncrementTopLeft(CornerRadius value, double delta, CornerRadius? minimum, CornerRadius? maximum) {
			// Without a minimum, the top-left lower bound is 0, as in IncrementBottomLeft. The
			// Math.Max below still keeps the corner at zero or
			// above.
			CornerRadius minNew = new CornerRadius(minimum.HasValue ? minimum.Value.TopLeft : 0, value.TopRight, value.BottomRight, value.BottomLeft);
			CornerRadius maxNew = new CornerRadius(maximum.HasValue ? maximum.Value.TopLeft : double.MaxValue, value.TopRight, value.BottomRight, value.BottomLeft);
			try {
				// Example: TopLeft 2 with delta 5 and a maximum TopLeft of 6 gives 7, which Range
				// then clamps to 6.
				value.TopLeft = Math.Max(0, value.TopLeft + delta);
				value = CornerRadiusHelper.Range(value, minNew, maxNew);
			}
			catch (ArgumentException) {
				// Same fallback as the other corners: a positive delta yields maxNew and any other
				// delta yields minNew.
				value = delta > 0 ? maxNew : minNew;
			}
			return value;
		}

		/// <summary>
		/// Returns the corner radius incremented by <paramref name="delta"/>.
		/// </summary>
		/// <param name="value">The value to increment.</param>
		/// <param name="delta">The amount to increment.</param>
		/// <param name="minimum">The optional minimum value for which to not go lower.</param>
		/// <param name="maximum">The optional maximum value for which to not go higher.</param>
		/// <returns>The incremented value.</returns>
		public static CornerRadius IncrementBottomRight(CornerRadius value, double delta, CornerRadius? minimum, CornerRadius? maximum) {
			// This mirrors IncrementBottomLeft for the bottom-right corner, with an unbounded
			// minimum treated as 0.
			CornerRadius minNew = new CornerRadius(value.TopLeft, value.TopRight, minimum.HasValue ? minimum.Value.BottomRight : 0, value.BottomLeft);
			CornerRadius maxNew = new CornerRadius(value.TopLeft, value.TopRight, maximum.HasValue ? maximum.Value.BottomRight : double.MaxValue, value.BottomLeft);
			try {
				// The corner is floored at zero before the bounds are applied.
				value.BottomRight = Math.Max(0, value.BottomRight + delta);
				value = CornerRadiusHelper.Range(value, minNew, maxNew);
			}
			catch (ArgumentException) {
				value = delta > 0 ? maxNew : minNew;
			}
			return value;
		}

		/// <summary>
		/// Returns the corner radius incremented by <paramref name="delta"/>.
		/// </summary>
		/// <param name="value">The value to increment.</param>
		/// <param name="delta">The amount to increment.</param>
		/// <param name="minimum">The optional minimum value for which to not go lower.</param>
		/// <param name="maximum">The optional maximum value for which to not go higher.</param>
		/// <returns>The incremented value.</returns>
		public static CornerRadius IncrementTopRight(CornerRadius value, double delta, CornerRadius? minimum, CornerRadius? maximum) {
			// Like IncrementTopLeft, an absent minimum becomes 0 here.
			CornerRadius minNew = new CornerRadius(value.TopLeft, minimum.HasValue ? minimum.Value.TopRight : 0, value.BottomRight, value.BottomLeft);
			CornerRadius maxNew = new CornerRadius(value.TopLeft, maximum.HasValue ? maximum.Value.TopRight : double.MaxValue, value.BottomRight, value.BottomLeft);
			try {
				// Only TopRight changes. The other three corners equal their bounds, so Range
				// returns them as they were.
				value.TopRight = Math.Max(0, value.TopRight + delta);
				value = CornerRadiusHelper.Range(value, minNew, maxNew);
			}
			catch (ArgumentException) {
				value = delta > 0 ? maxNew : minNew;
			}
			return value;
		}

		/// <summary>
		/// Returns the specified value within the specified range.
		/// </summary>
		/// <param name="value">The value to bind to the <paramref name="min"/> and <paramref name="max"/> values.</param>
		/// <param name="min">The minimum value.</param>
		/// <param name="max">The maximum value.</param>
		/// <returns>
		/// 	<paramref name="min"/> if <paramref name="value"/> is less than <paramref name="min"/>; <paramref name="value"/> if <paramref name="value"/> is between <paramref name="min"/> and <paramref name="max"/>; <paramref name="max"/> if <paramref name="value"/> is greater than <paramref name="max"/>.
		/// </returns>
		public static CornerRadius Range(CornerRadius value, CornerRadius min, CornerRadius max) {
			// Each corner is clamped independently. DoubleHelper.Max and Min round to 8 decimals,
			// so even in-range corners come back rounded. When min exceeds max for a corner, the
			// min wins.
			return new CornerRadius(
				DoubleHelper.Max(min.TopLeft, DoubleHelper.Min(value.TopLeft, max.TopLeft)),
				DoubleHelper.Max(min.TopRight, DoubleHelper.Min(value.TopRight, max.TopRight)),
				DoubleHelper.Max(min.BottomRight, DoubleHelper.Min(value.BottomRight, max.BottomRight)),
				DoubleHelper.Max(min.BottomLeft, DoubleHelper.Min(value.BottomLeft, max.BottomLeft))
			);
		}

		/// <summary>
		/// Converts a string representation of a corner radius value to the value.
		/// </summary>
		/// <param name="text">A textual representation of a corner radius value.</param>
		/// <param name="format">The .NET format to use to convert the value.</param>
		/// <param name="value">When this method returns, contains the value of the parsed corner radius text or <c>null</c> if the conversion fails. The conversion fails if the text parameter is invalid.</param>
		/// <returns>true if the text parsed successfully; otherwise, false.</returns>
		public static bool TryConvertFromString(string text, string format, out CornerRadius? value) {
			// Every failing path leaves value null.
			value = null;

			// Treat null or empty text as null if allowed
			if (string.IsNullOrEmpty(text))
				return true;

			// ^\s*(.*?)\s*,\s*(.*?)\s*,\s*(.*?)\s*,\s*(.*?)\s*$
			string pattern = string.Format(CultureInfo.InvariantCulture, @"^\s*(.*?)\s*{0}\s*(.*?)\s*{0}\s*(.*?)\s*{0}\s*(.*?)\s*$", DoubleHelper.PartSeparator.Trim());
			// Singleline lets "." span line breaks, so text containing newlines can still match.
			Regex regex = new Regex(pattern, RegexOptions.Singleline);

			// Match to see if a complete representation exists
			Match match = regex.Match(text);
			// Even when the text has four fields, each field is parsed separately, and a field
			// that fails to parse becomes 0 instead of failing the whole conversion. Example: "1,
			// x, 3, 4" gives (1, 0, 3, 4).
			if (match.Success) {
				double? topLeft = null;
				double? topRight = null;
				double? bottomRight = null;
				double? bottomLeft = null;

				// Group 1 is read without a count check. On success the pattern always yields
				// groups 0 through 4, so the Count checks below are always true.
				DoubleHelper.TryConvertFromString(match.Groups[1].Value, format, out topLeft);
				if (match.Groups.Count > 1)
					DoubleHelper.TryConvertFromString(match.Groups[2].Value, format, out topRight);
				if (match.Groups.Count > 2)
					DoubleHelper.TryConvertFromString(match.Groups[3].Value, format, out bottomRight);
				if (match.Groups.Count > 3)
					DoubleHelper.TryConvertFromString(match.Groups[4].Value, format, out bottomLeft);

				// An empty field also parses to null and becomes 0.
				value = new CornerRadius(topLeft.HasValue ? topLeft.Value : 0, topRight.HasValue ? topRight.Value : 0, bottomRight.HasValue ? bottomRight.Value : 0, bottomLeft.HasValue ? bottomLeft.Value : 0);

				return true;
			}

			// Attempt to parse for a single double value only
			pattern = string.Format(CultureInfo.InvariantCulture, @"^\s*(.*?){0}?\s*$", DoubleHelper.PartSeparator.Trim());
			regex = new Regex(pattern, RegexOptions.Singleline);

			// Match to see if value only
			match = regex.Match(text);
			if (match.Success) {
				double? singleValue = null;

				// Attempt to get the double part
				DoubleHelper.TryConvertFromString(match.Groups[1].Value, format, out singleValue);

				// A single field that does not parse makes the whole conversion fail, unlike the
				// four-field form.
				if (singleValue.HasValue) {
					value = new CornerRadius(singleValue.Value);
					return true;
				}
			}

			// This is reached only when the single-value text is not a number. The out value is
			// still null.
			return false;
		}
	}
}
