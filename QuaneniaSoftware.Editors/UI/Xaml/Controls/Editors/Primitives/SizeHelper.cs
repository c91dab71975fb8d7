namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Text.RegularExpressions;
    using System.Globalization;
	using Windows.Foundation;

	/// <summary>
	/// Provides conversion methods and common definitions to support editing <see cref="T:Windows.Foundation.Size" />
	/// values.
	/// </summary>
	internal static class SizeHelper {

		/// <summary>
		/// The default format used to display values within the editor if none is specified.
		/// </summary>
		public const string DefaultFormat = "G";
        
		/// <summary>
		/// The default maximum size value if none is specified as a <c>double</c>.
		/// </summary>
		public const double DefaultMaxSizeDouble = 100000;

        /// <summary>
        /// The default <c>Size</c> value used for increasing or decreasing value by a large change.
        /// </summary>
        public static readonly Size DefaultLargeChangeSize = new Size(5, 5);
        
		/// <summary>
        /// The default <c>Size</c> value if none is specified.
        /// </summary>
        public static readonly Size DefaultSize = new Size(0, 0);
        
		/// <summary>
        /// The default maximum <c>Size</c> value if none is specified.
        /// </summary>
        public static readonly Size DefaultMaxSize = new Size(DefaultMaxSizeDouble, DefaultMaxSizeDouble);
        
		/// <summary>
        /// The default minimum <c>Size</c> value if none is specified.
        /// </summary>
        public static readonly Size DefaultMinSize = new Size(0, 0);

        /// <summary>
        /// The default <c>Size</c> value used for increasing or decreasing value by a small change.
        /// </summary>
        public static readonly Size DefaultSmallChangeSize = new Size(1, 1);
        
		///////////////////////////////////////////////////////////////////////////
		/// METHODS
		///////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Converts the specified <c><see cref="Nullable{Size}" /></c> value to a <c>String</c>.
		/// </summary>
		/// <param name="value">A <c><see cref="Nullable{Size}" /></c> value representing the value to convert.</param>
		/// <param name="format">The format to apply when converting.</param>
		/// <returns>A <c>String</c> representing a <c><see cref="Nullable{Size}" /></c> value.</returns>
		public static string ConvertToString(Size? value, string format) {
			// Null maps to null, matching TryConvertFromString, which turns empty text into a null
			// value.
			if (value == null)
				return null;

			double width = value.Value.Width;
			double height = value.Value.Height;

			// Round the value if specified
			switch (format) {
                // Only the plain general format is rounded to four decimals, so noise like
                // 0.30000000000000004 shows as 0.3. Formats such as "G4" skip this step because
                // the match is exact.
                case "g":
                case "G":
                    width = Math.Round(width, 4);
                    height = Math.Round(height, 4);
                    break;
			}

			// The text layout is width, separator, height. GenerateParts and TryConvertFromString
			// rely on the same order.
			StringBuilder builder = new StringBuilder();
			builder.Append(DoubleHelper.ConvertToString(width, format));
			builder.Append(DoubleHelper.PartSeparator);
			builder.Append(DoubleHelper.ConvertToString(height, format));
			return builder.ToString();
		}

        /// <summary>
        /// Generates a list of parts that represent a <c><see cref="Nullable{Size}" /></c> value.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <param name="culture">The culture to use when generating the parts.</param>
        public static IList<IPart> GenerateParts(string format, CultureInfo culture) {
            // Resolve the format
            format = DoubleHelper.GetResolvedFormat(format, culture);

            // Create parts
            List<IPart> parts = new List<IPart>();

            // Width part
            SizeWidthPart widthPart = new SizeWidthPart();
            // Parts must follow the order of ConvertToString: width, separator, height.
            widthPart.Format = format;
            parts.Add(widthPart);

            // Add literal
            LiteralPart literalPart = new LiteralPart();
            literalPart.Text = DoubleHelper.PartSeparator;
            parts.Add(literalPart);

            // Height part
            SizeHeightPart heightPart = new SizeHeightPart();
            heightPart.Format = format;
            parts.Add(heightPart);

            // Return a read-only version of the parts
            return new System.Collections.ObjectModel.ReadOnlyCollection<IPart>(parts);
        }
        
		/// <summary>
		/// Increments <see cref="Size.Height" /> by a specified amount, 
		/// keeping it within the allowed range.
		/// </summary>
		/// <param name="value">The <c>Size</c> struct.</param>
		/// <param name="delta">The amount to increase or decrease the value by.</param>
		/// <param name="minimum">The minimum allowed value.</param>
		/// <param name="maximum">The maximum allowed value.</param>
		/// <returns>An updated <c>Size</c> value.</returns>
        public static Size IncrementHeight(Size value, double delta, Size? minimum, Size? maximum) {
            // Both bounds copy the current width so that Range constrains only the height. With no
            // minimum the lower bound is 0, and with no maximum it is double.MaxValue.
            Size min = new Size(value.Width, (minimum != null ? minimum.Value.Height : 0));
			Size max = new Size(value.Width, (maximum != null ? maximum.Value.Height : double.MaxValue));

			// If setting or clamping throws ArgumentException, the result snaps to the max bound
			// when increasing and to the min bound otherwise, so a step never fails.
			try {
				// Floors at 0 before clamping. A height of 3 with delta -5 becomes 0, then is
				// raised to any minimum height. A height of 98 with delta 5 and maximum 100 ends
				// at 100.
				value.Height = Math.Max(0, value.Height + delta);
				value = Range(value, min, max);
			}
			catch (ArgumentException) {
				value = (delta > 0) ? max : min;
			}
            return value;
        }

		/// <summary>
		/// Increments <see cref="Size.Width" /> by a specified amount, 
		/// keeping it within the allowed range.
		/// </summary>
		/// <param name="value">The <c>Size</c> struct.</param>
		/// <param name="delta">The amount to increase or decrease the value by.</param>
		/// <param name="minimum">The minimum allowed value.</param>
		/// <param name="maximum">The maximum allowed value.</param>
		/// <returns>An updated <c>Size</c> value.</returns>
        public static Size IncrementWidth(Size value, double delta, Size? minimum, Size? maximum) {
            // Both bounds copy the current height so that Range constrains only the width. With no
            // minimum the lower bound is 0, and with no maximum it is double.MaxValue.
            Size min = new Size((minimum != null ? minimum.Value.Width : 0), value.Height);
			Size max = new Size((maximum != null ? maximum.Value.Width : double.MaxValue), value.Height);

			try {
				// Floors at 0 before clamping, as IncrementHeight does.
				value.Width = Math.Max(0, value.Width + delta);
				value = Range(value, min, max);
			}
			catch (ArgumentException) {
				value = (delta > 0) ? max : min;
			}
            return value;
        }
        
		/// <summary>
		/// Returns a <c>Size</c> whose elements are the maximum of min,the minimum of max, and the value itself.
		/// </summary>
		/// <param name="value">The <c>Size</c> struct.</param>
		/// <param name="min">A <c>Size</c> struct that represents the lower bound.</param>
		/// <param name="max">A <c>Size</c> struct that represents the upper bound.</param>
		/// <returns>The clamped value.</returns>
        public static Size Range(Size value, Size min, Size max) {
            // Each dimension is clamped on its own: first capped by max, then raised to min.
            return new Size(DoubleHelper.Max(min.Width, DoubleHelper.Min(value.Width, max.Width)), DoubleHelper.Max(min.Height, DoubleHelper.Min(value.Height, max.Height)));
        }

		/// <summary>
		/// Converts the specified text to a <c><see cref="Nullable{Size}" /></c> value if possible and format.
		/// </summary>
		/// <param name="text">The source text to convert from.</param>
		/// <param name="format">The format to apply when converting.</param>
		/// <param name="value">When this method returns, contains the converted value or <c>null</c> if the conversion failed.</param>
		/// <returns><c>true</c> if the text could be converted; otherwise false.</returns>
		public static bool TryConvertFromString(string text, string format, out Size? value) {
			// Null or empty text counts as a successful conversion to no value, which lets the
			// editor be cleared.
			value = null;

			// Check for no value
			if (string.IsNullOrEmpty(text))
				return true;

			// Check for width + height
			string leftTopRightBottomRegExPattern = string.Format(	CultureInfo.InvariantCulture,
																	"^\\s*(.*?)\\s*{0}\\s*(.*?)\\s*$",
																	DoubleHelper.PartSeparator.Trim());
			// This pattern matches whenever the separator appears anywhere. The lazy groups split
			// at the first separator, and \s* absorbs spaces around each part, which is why the
			// separator is trimmed.
			Regex leftTopRightBottomRegEx = new Regex(leftTopRightBottomRegExPattern, RegexOptions.IgnoreCase);
			Match leftTopRightBottomMatch = leftTopRightBottomRegEx.Match(text);
			if (leftTopRightBottomMatch.Success) {
				// A missing or unparsable part becomes 0, so any text with a separator converts.
				// An empty height after the separator gives height 0.
				double? widthDouble = null;
				double? heightDouble = null;
				DoubleHelper.TryConvertFromString(leftTopRightBottomMatch.Groups[1].Value, format, out widthDouble);
                if (leftTopRightBottomMatch.Groups.Count > 1)
					DoubleHelper.TryConvertFromString(leftTopRightBottomMatch.Groups[2].Value, format, out heightDouble);

				// A negative width or height is no size, so the text does not convert.
				if (((widthDouble ?? 0) < 0) || ((heightDouble ?? 0) < 0))
					return false;

				// Map to size
                value = new Size(widthDouble ?? 0, heightDouble ?? 0);
				return true;
			}

			// Check for uniform
			leftTopRightBottomRegExPattern = string.Format( CultureInfo.InvariantCulture,
															"^\\s*(.*?){0}?\\s*$",
															DoubleHelper.PartSeparator.Trim());
			// Reached only when the text has no separator. The single number is used for both
			// width and height. Unparsable text returns false with a null value.
			leftTopRightBottomRegEx = new Regex(leftTopRightBottomRegExPattern, RegexOptions.IgnoreCase);
			leftTopRightBottomMatch = leftTopRightBottomRegEx.Match(text);
			if (leftTopRightBottomMatch.Success) {
				double? sizeDouble = null;
				DoubleHelper.TryConvertFromString(leftTopRightBottomMatch.Groups[1].Value, format, out sizeDouble);
				if ((sizeDouble != null) && (sizeDouble.Value >= 0)) {
					value = new Size(sizeDouble.Value, sizeDouble.Value);
					return true;
				}
			}

			// Return a failed conversion
			return false;
		}
        
	}
}
