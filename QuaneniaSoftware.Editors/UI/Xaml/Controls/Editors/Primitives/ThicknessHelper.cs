namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Text.RegularExpressions;
    using System.Globalization;
	using Windows.UI.Xaml;

	/// <summary>
	/// Provides conversion methods and common definitions to support editing <see cref="T:Windows.UI.Xaml.Thickness" />
	/// values.
	/// </summary>
	internal static class ThicknessHelper {

		/// <summary>
		/// The default format used to display values within the editor if none is specified.
		/// </summary>
		public const string DefaultFormat = "G";
        
		/// <summary>
		/// The default maximum thickness value if none is specified as a <c>double</c>.
		/// </summary>
		public const double DefaultMaxThicknessDouble = 100;
        
		/// <summary>
        /// The default <c>Thickness</c> value used for increasing or decerasing value by a large change.
        /// </summary>
        public static readonly Thickness DefaultLargeChangeThickness = new Thickness(5, 5, 5, 5);
        
		/// <summary>
        /// The default <c>Thickness</c> value if none is specified.
        /// </summary>
        public static readonly Thickness DefaultThickness = new Thickness(0, 0, 0, 0);
        
		/// <summary>
        /// The default maximum <c>Thickness</c> value if none is specified.
        /// </summary>
        public static readonly Thickness DefaultMaxThickness = new Thickness(DefaultMaxThicknessDouble, DefaultMaxThicknessDouble, DefaultMaxThicknessDouble, DefaultMaxThicknessDouble);
        
		/// <summary>
        /// The default minimum <c>Thickness</c> value if none is specified.
        /// </summary>
        public static readonly Thickness DefaultMinThickness = new Thickness(0, 0, 0, 0);
        
		/// <summary>
        /// The default <c>Thickness</c> value used for increasing or decerasing value by a small change.
        /// </summary>
        public static readonly Thickness DefaultSmallChangeThickness = new Thickness(1, 1, 1, 1);
        
		///////////////////////////////////////////////////////////////////////////
		/// METHODS
		///////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Converts the specified <c><see cref="Nullable{Thickness}" /></c> value to a <c>String</c>.
		/// </summary>
		/// <param name="value">A <c><see cref="Nullable{Thickness}" /></c> value representing the value to convert.</param>
		/// <param name="format">The format to apply when converting.</param>
		/// <returns>A <c>String</c> representing a <c><see cref="Nullable{Thickness}" /></c> value.</returns>
		public static string ConvertToString(Thickness? value, string format) {
			// Null maps to null, matching TryConvertFromString, which turns empty text into a null
			// value.
			if (value == null)
				return null;

			double left = value.Value.Left;
			double top = value.Value.Top;
			double right = value.Value.Right;
			double bottom = value.Value.Bottom;

			// Round the value if specified
			switch (format) {
                // Only the plain general format is rounded to four decimals, so noise like
                // 0.30000000000000004 shows as 0.3. Formats such as "G4" skip this step because
                // the match is exact.
                case "g":
                case "G":
                    left = Math.Round(left, 4);
                    top = Math.Round(top, 4);
                    right = Math.Round(right, 4);
                    bottom = Math.Round(bottom, 4);
                    break;
			}

			// The text layout is left, top, right, bottom with a separator between each.
			// GenerateParts and the four-part parse in TryConvertFromString rely on this order.
			StringBuilder builder = new StringBuilder();
			builder.Append(DoubleHelper.ConvertToString(left, format));
			builder.Append(DoubleHelper.PartSeparator);
			builder.Append(DoubleHelper.ConvertToString(top, format));
			builder.Append(DoubleHelper.PartSeparator);
			builder.Append(DoubleHelper.ConvertToString(right, format));
			builder.Append(DoubleHelper.PartSeparator);
			builder.Append(DoubleHelper.ConvertToString(bottom, format));
			return builder.ToString();
		}

        /// <summary>
        /// Generates a list of parts that represent a <c><see cref="Nullable{Thickness}" /></c> value.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <param name="culture">The culture to use when generating the parts.</param>
        public static IList<IPart> GenerateParts(string format, CultureInfo culture) {
            // Resolve the format
            format = DoubleHelper.GetResolvedFormat(format, culture);

            // Create parts
            List<IPart> parts = new List<IPart>();

            // Left part
            ThicknessLeftPart leftPart = new ThicknessLeftPart();
            // Parts must follow the order of ConvertToString: left, top, right, bottom, with a
            // literal separator between each.
            leftPart.Format = format;
            parts.Add(leftPart);

            // Add literal
            LiteralPart literalPart = new LiteralPart();
            literalPart.Text = DoubleHelper.PartSeparator;
            parts.Add(literalPart);

            // Top part
            ThicknessTopPart topPart = new ThicknessTopPart();
            topPart.Format = format;
            parts.Add(topPart);

            // Add literal
            literalPart = new LiteralPart();
            // Each separator gets its own LiteralPart instance instead of reusing the first one.
            literalPart.Text = DoubleHelper.PartSeparator;
            parts.Add(literalPart);

            // Right part
            ThicknessRightPart rightPart = new ThicknessRightPart();
            rightPart.Format = format;
            parts.Add(rightPart);

            // Add literal
            literalPart = new LiteralPart();
            literalPart.Text = DoubleHelper.PartSeparator;
            parts.Add(literalPart);

            // Bottom part
            ThicknessBottomPart bottomPart = new ThicknessBottomPart();
            bottomPart.Format = format;
            parts.Add(bottomPart);

            // Return a read-only version of the parts
            return new System.Collections.ObjectModel.ReadOnlyCollection<IPart>(parts);
        }

		/// <summary>
		/// Increments <see cref="Thickness.Bottom" /> by a specified amount, 
		/// keeping it within the allowed range.
		/// </summary>
		/// <param name="value">The <c>Thickness</c> struct.</param>
		/// <param name="delta">The amount to increase or decrease the value by.</param>
		/// <param name="minimum">The minimum allowed value.</param>
		/// <param name="maximum">The maximum allowed value.</param>
		/// <returns>An updated <c>Thickness</c> value.</returns>
        public static Thickness IncrementBottom(Thickness value, double delta, Thickness? minimum, Thickness? maximum) {
			// All bounds copy the current left, top and right so that Range constrains only the
			// bottom. With no minimum the lower bound is 0, and with no maximum it is
			// double.MaxValue.
			Thickness min = new Thickness(value.Left, value.Top, value.Right, (minimum != null ? minimum.Value.Bottom : 0));
			Thickness max = new Thickness(value.Left, value.Top, value.Right, (maximum != null ? maximum.Value.Bottom : double.MaxValue));

			// If setting or clamping throws ArgumentException, the result snaps to the max bound
			// when increasing and to the min bound otherwise.
			try {
				// Floors at 0 before clamping. A bottom of 3 with delta -5 becomes 0, and a bottom
				// of 98 with delta 5 and maximum 100 ends at 100.
				value.Bottom = Math.Max(0, value.Bottom + delta);
				value = Range(value, min, max);
			}
			catch (ArgumentException) {
				value = (delta > 0) ? max : min;
			}
            return value;
        }

		/// <summary>
		/// Increments <see cref="Thickness.Left" /> by a specified amount, 
		/// keeping it within the allowed range.
		/// </summary>
		/// <param name="value">The <c>Thickness</c> struct.</param>
		/// <param name="delta">The amount to increase or decrease the value by.</param>
		/// <param name="minimum">The minimum allowed value.</param>
		/// <param name="maximum">The maximum allowed value.</param>
		/// <returns>An updated <c>Thickness</c> value.</returns>
        public static Thickness IncrementLeft(Thickness value, double delta, Thickness? minimum, Thickness? maximum) {
            // With no minimum, the lower bound for left is double.MinValue rather than 0. The
            // Math.Max floor below still keeps a stepped left at 0 or more unless the maximum is
            // negative.
            Thickness min = new Thickness((minimum!=null ? minimum.Value.Left : double.MinValue), value.Top, value.Right, value.Bottom);
			Thickness max = new Thickness((maximum != null ? maximum.Value.Left : double.MaxValue), value.Top, value.Right, value.Bottom);
			
			try {
				// Floors at 0 before clamping, so a left of 2 with delta -5 becomes 0.
				value.Left = Math.Max(0, value.Left + delta);
				value = Range(value, min, max);
			}
			catch (ArgumentException) {
				value = (delta > 0) ? max : min;
			}
            return value;
        }

		/// <summary>
		/// Increments <see cref="Thickness.Right" /> by a specified amount, 
		/// keeping it within the allowed range.
		/// </summary>
		/// <param name="value">The <c>Thickness</c> struct.</param>
		/// <param name="delta">The amount to increase or decrease the value by.</param>
		/// <param name="minimum">The minimum allowed value.</param>
		/// <param name="maximum">The maximum allowed value.</param>
		/// <returns>An updated <c>Thickness</c> value.</returns>
        public static Thickness IncrementRight(Thickness value, double delta, Thickness? minimum, Thickness? maximum) {
			// All bounds copy the other three sides so that Range constrains only the right side.
			// With no minimum the lower bound is 0.
			Thickness min = new Thickness(value.Left, value.Top, (minimum != null ? minimum.Value.Right : 0), value.Bottom);
			Thickness max = new Thickness(value.Left, value.Top, (maximum != null ? maximum.Value.Right : double.MaxValue), value.Bottom);

			try {
				value.Right = Math.Max(0, value.Right + delta);
				value = Range(value, min, max);
			}
			catch (ArgumentException) {
				value = (delta > 0) ? max : min;
			}
            return value;
        }
        
		/// <summary>
		/// Increments <see cref="Thickness.Top" /> by a specified amount, 
		/// keeping it within the allowed range.
		/// </summary>
		/// <param name="value">The <c>Thickness</c> struct.</param>
		/// <param name="delta">The amount to increase or decrease the value by.</param>
		/// <param name="minimum">The minimum allowed value.</param>
		/// <param name="maximum">The maximum allowed value.</param>
		/// <returns>An updated <c>Thickness</c> value.</returns>
		public static Thickness IncrementTop(Thickness value, double delta, Thickness? minimum, Thickness? maximum) {
			// With no minimum, the lower bound for top is double.MinValue rather than 0. The
			// Math.Max floor below still keeps a stepped top at 0 or more unless the maximum is
			// negative.
			Thickness min = new Thickness(value.Left, (minimum != null ? minimum.Value.Top : double.MinValue), value.Right, value.Bottom);
			Thickness max = new Thickness(value.Left, (maximum != null ? maximum.Value.Top : double.MaxValue), value.Right, value.Bottom);

			try {
				// Floors at 0 before clamping, as the other sides do.
				value.Top = Math.Max(0, value.Top + delta);
				value = Range(value, min, max);
			}
			catch (ArgumentException) {
				value = (delta > 0) ? max : min;
			}
            return value;
        }

		/// <summary>
		/// Returns a <c>Thickness</c> whose elements are the maximum of min,the minimum of max, and the value itself.
		/// </summary>
		/// <param name="value">The <c>Thickness</c> struct.</param>
		/// <param name="min">A <c>Thickness</c> struct that represents the lower bound.</param>
		/// <param name="max">A <c>Thickness</c> struct that represents the upper bound.</param>
		/// <returns>The clamped value.</returns>
        public static Thickness Range(Thickness value, Thickness min, Thickness max) {
            // Each side is clamped on its own: first capped by max, then raised to min.
            return new Thickness(	DoubleHelper.Max(min.Left, DoubleHelper.Min(value.Left, max.Left)), 
									DoubleHelper.Max(min.Top, DoubleHelper.Min(value.Top, max.Top)), 
									DoubleHelper.Max(min.Right, DoubleHelper.Min(value.Right, max.Right)), 
									DoubleHelper.Max(min.Bottom, DoubleHelper.Min(value.Bottom, max.Bottom)));
        }

		/// <summary>
		/// Converts the specified text to a <c><see cref="Nullable{Thickness}" /></c> value if possible and format.
		/// </summary>
		/// <param name="text">The source text to convert from.</param>
		/// <param name="format">The format to apply when converting.</param>
		/// <param name="value">When this method returns, contains the converted value or <c>null</c> if the conversion failed.</param>
		/// <returns><c>true</c> if the text could be converted; otherwise false.</returns>
		public static bool TryConvertFromString(string text, string format, out Thickness? value) {
			// Null or empty text counts as a successful conversion to no value, which lets the
			// editor be cleared.
			value = null;

			// Check for no value
			if (string.IsNullOrEmpty(text))
				return true;

			// Check for left + top + right + bottom
			string leftTopRightBottomRegExPattern = string.Format(	CultureInfo.InvariantCulture,
																	"^\\s*(.*?)\\s*{0}\\s*(.*?)\\s*{0}\\s*(.*?)\\s*{0}\\s*(.*?)\\s*$",
																	DoubleHelper.PartSeparator.Trim());
			// This pattern needs at least three separators. The lazy groups split at the first
			// three separators, so any further separators stay in the bottom part.
			Regex leftTopRightBottomRegEx = new Regex(leftTopRightBottomRegExPattern, RegexOptions.IgnoreCase);
			Match leftTopRightBottomMatch = leftTopRightBottomRegEx.Match(text);
			if (leftTopRightBottomMatch.Success) {
				// Once the four-part form matches, a missing or unparsable side becomes 0, and the
				// conversion always succeeds.
				double? leftDouble = null;
				double? topDouble = null;
				double? rightDouble = null;
				double? bottomDouble = null;
				DoubleHelper.TryConvertFromString(leftTopRightBottomMatch.Groups[1].Value, format, out leftDouble);
				if (leftTopRightBottomMatch.Groups.Count > 1)
					DoubleHelper.TryConvertFromString(leftTopRightBottomMatch.Groups[2].Value, format, out topDouble);
				if (leftTopRightBottomMatch.Groups.Count > 2)
					DoubleHelper.TryConvertFromString(leftTopRightBottomMatch.Groups[3].Value, format, out rightDouble);
				if (leftTopRightBottomMatch.Groups.Count > 3)
					DoubleHelper.TryConvertFromString(leftTopRightBottomMatch.Groups[4].Value, format, out bottomDouble);

				// Map to thickness
				value = new Thickness(	(leftDouble != null ? leftDouble.Value : 0),
										(topDouble != null ? topDouble.Value : 0),
										(rightDouble != null ? rightDouble.Value : 0),
										(bottomDouble != null ? bottomDouble.Value : 0));
				return true;
			}

			// Check for left/right + top/bottom
			leftTopRightBottomRegExPattern = string.Format(	CultureInfo.InvariantCulture,
															"^\\s*(.*?)\\s*{0}\\s*(.*?)\\s*{0}?\\s*$",
															DoubleHelper.PartSeparator.Trim());
			// Tried when there are fewer than three separators. At least one separator is
			// required, and one trailing separator is allowed.
			leftTopRightBottomRegEx = new Regex(leftTopRightBottomRegExPattern, RegexOptions.IgnoreCase);
			leftTopRightBottomMatch = leftTopRightBottomRegEx.Match(text);
			if (leftTopRightBottomMatch.Success) {
				double? leftRightDouble = null;
				double? topBottomDouble = null;
				DoubleHelper.TryConvertFromString(leftTopRightBottomMatch.Groups[1].Value, format, out leftRightDouble);
				if (leftTopRightBottomMatch.Groups.Count > 1)
					DoubleHelper.TryConvertFromString(leftTopRightBottomMatch.Groups[2].Value, format, out topBottomDouble);
				// Unlike the four-part form, both values must parse. Values of 4 and 8 give
				// Thickness(4, 8, 4, 8). If either part fails, the method returns false without
				// trying the uniform form.
				if ((leftRightDouble != null) && (topBottomDouble != null)) {
					value = new Thickness(	leftRightDouble.Value,
											topBottomDouble.Value,
											leftRightDouble.Value,
											topBottomDouble.Value);
					return true;
				}
			}

			// Check for uniform
			else {
				// Reached only when the text has no separator at all. A single number is applied
				// to all four sides, and unparsable text returns false.
				leftTopRightBottomRegExPattern = string.Format(	CultureInfo.InvariantCulture,
																"^\\s*(.*?){0}?\\s*$",
																DoubleHelper.PartSeparator.Trim());
				leftTopRightBottomRegEx = new Regex(leftTopRightBottomRegExPattern, RegexOptions.IgnoreCase);
				leftTopRightBottomMatch = leftTopRightBottomRegEx.Match(text);
				if (leftTopRightBottomMatch.Success) {
					double? allDouble = null;
					DoubleHelper.TryConvertFromString(leftTopRightBottomMatch.Groups[1].Value, format, out allDouble);
					if (allDouble != null) {
						value = new Thickness(allDouble.Value);
						return true;
					}
				}
			}
			

			// Return a failed conversion
			return false;
		}
        
	}
}
