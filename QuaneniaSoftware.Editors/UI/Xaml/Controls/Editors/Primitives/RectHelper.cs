namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Text;
    using Windows.Foundation;
    using System.Text.RegularExpressions;

    /// <summary>Represents a helper for implementing a <see cref="RectEditor" />.</summary>
    internal static class RectHelper
    {
        public const string DefaultFormat = "G";

        public static readonly Rect DefaultLargeChangeRect = new Rect(5, 5, 5, 5);
        public static readonly Rect DefaultMaxRect = new Rect(100000, 100000, 100000, 100000);
        /// <summary>
        /// Width and height cannot go below 0 by default, while X and Y may be negative.
        /// </summary>
        public static readonly Rect DefaultMinRect = new Rect(-100000, -100000, 0, 0);
        public static readonly Rect DefaultRect = new Rect(0, 0, 0, 0);
        public static readonly Rect DefaultSmallChangeRect = new Rect(1, 1, 1, 1);


        /// <summary>Converts the specified value to a string value for editing using the specified settings.</summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="format">The string format to use.</param>
        /// <returns>The string value.</returns>
        public static string ConvertToString(Rect? value, string format)
        {
            if (value == null)
                return null;

            // Round values according to standard value for the format
            double x = ((Rect)value).X;
            double y = ((Rect)value).Y;
            double width = ((Rect)value).Width;
            double height = ((Rect)value).Height;
            switch (format)
            {
                case "g":
                case "G":
                    // Rounding to 4 places with "g" or "G" hides floating-point noise;
                    // 0.30000000000000004 is shown as 0.3.
                    x = Math.Round(x, 4);
                    y = Math.Round(y, 4);
                    width = Math.Round(width, 4);
                    height = Math.Round(height, 4);
                    break;
            }

            // Begin building single-line editor display text
            StringBuilder result = new StringBuilder();
            
            result.Append(DoubleHelper.ConvertToString(x, format));
            // The order X, Y, Width, Height must match the parts from GenerateParts and the groups
            // in TryConvertFromString.
            result.Append(DoubleHelper.PartSeparator);
            result.Append(DoubleHelper.ConvertToString(y, format));
            result.Append(DoubleHelper.PartSeparator);
            result.Append(DoubleHelper.ConvertToString(width, format));
            result.Append(DoubleHelper.PartSeparator);
            result.Append(DoubleHelper.ConvertToString(height, format));
            
            return result.ToString();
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
            format = DoubleHelper.GetResolvedFormat(format, culture);

            // Generate parts list
            List<IPart> parts = new List<IPart>();
            RectXPart xPart = new RectXPart();
            xPart.Format = format;
            parts.Add(xPart);
            LiteralPart part = new LiteralPart();
            // Each literal holds the same separator as ConvertToString so UpdateParts can step
            // across it.
            part.Text = DoubleHelper.PartSeparator;
            parts.Add(part);
            RectYPart yPart = new RectYPart();
            yPart.Format = format;
            parts.Add(yPart);
            part = new LiteralPart();
            part.Text = DoubleHelper.PartSeparator;
            parts.Add(part);
            RectWidthPart widthPart = new RectWidthPart();
            widthPart.Format = format;
            parts.Add(widthPart);
            part = new LiteralPart();
            part.Text = DoubleHelper.PartSeparator;
            parts.Add(part);
            RectHeightPart heightPart = new RectHeightPart();
            heightPart.Format = format;
            parts.Add(heightPart);

            // Return generated parts
            return new ReadOnlyCollection<IPart>(parts);
        }
        
        
        /// <summary>Returns the incremented value.</summary>
        /// <param name="value">The value to increment.</param>
        /// <param name="delta">The amount to increment (positive) or decrement (negative).</param>
        /// <param name="minimum">The minimum value or NULL for the data type minimum.</param>
        /// <param name="maximum">The maximum value or NULL for the data type maximum.</param>
        /// <returns>The incremented number.</returns>
        public static Rect IncrementHeight(Rect value, double delta, Rect? minimum, Rect? maximum)
        {
            // A null minimum gives 0 for height, not Double.MinValue, since Rect rejects negative
            // sizes.
            Rect min = new Rect(value.X, value.Y, value.Width, minimum == null ? 0 : ((Rect)minimum).Height);
            Rect max = new Rect(value.X, value.Y, value.Width, maximum == null ? Double.MaxValue : ((Rect)maximum).Height);
            try
            {
                // Height is floored at 0 before it is set, because setting a negative Rect.Height
                // throws ArgumentException.
                value.Height = Math.Max(0, value.Height + delta);
                value = Range(value, min, max);
            }
            catch (System.ArgumentException)
            {
                // On ArgumentException the rect snaps to the bound on the side of travel.
                value = delta > 0 ? max : min;
            }
            return value;
        }
        

        /// <summary>Returns the incremented value.</summary>
        /// <param name="value">The value to increment.</param>
        /// <param name="delta">The amount to increment (positive) or decrement (negative).</param>
        /// <param name="minimum">The minimum value or NULL for the data type minimum.</param>
        /// <param name="maximum">The maximum value or NULL for the data type maximum.</param>
        /// <returns>The incremented number.</returns>
        public static Rect IncrementWidth(Rect value, double delta, Rect? minimum, Rect? maximum)
        {
            // A null minimum gives 0 for width, not Double.MinValue, since Rect rejects negative
            // sizes.
            Rect min = new Rect(value.X, value.Y, minimum == null ? 0 : ((Rect)minimum).Width, value.Height);
            Rect max = new Rect(value.X, value.Y, maximum == null ? Double.MaxValue : ((Rect)maximum).Width, value.Height);
            try
            {
                // Width is floored at 0 before it is set, because setting a negative Rect.Width
                // throws ArgumentException.
                value.Width = Math.Max(0, value.Width + delta);
                value = Range(value, min, max);
            }
            catch (System.ArgumentException)
            {
                value = delta > 0 ? max : min;
            }
            return value;
        }


        /// <summary>Returns the incremented value.</summary>
        /// <param name="value">The value to increment.</param>
        /// <param name="delta">The amount to increment (positive) or decrement (negative).</param>
        /// <param name="minimum">The minimum value or NULL for the data type minimum.</param>
        /// <param name="maximum">The maximum value or NULL for the data type maximum.</param>
        /// <returns>The incremented number.</returns>
        public static Rect IncrementX(Rect value, double delta, Rect? minimum, Rect? maximum)
        {
            // Only X is bounded; min and max copy Y, Width and Height so Range leaves them
            // unchanged.
            Rect min = new Rect(minimum == null ? Double.MinValue : ((Rect)minimum).X, value.Y, value.Width, value.Height);
            Rect max = new Rect(maximum == null ? Double.MaxValue : ((Rect)maximum).X, value.Y, value.Width, value.Height);
            try
            {
                value.X += delta;
                value = Range(value, min, max);
            }
            catch (System.ArgumentException)
            {
                value = delta > 0 ? max : min;
            }
            return value;
        }


        /// <summary>Returns the incremented value.</summary>
        /// <param name="value">The value to increment.</param>
        /// <param name="delta">The amount to increment (positive) or decrement (negative).</param>
        /// <param name="minimum">The minimum value or NULL for the data type minimum.</param>
        /// <param name="maximum">The maximum value or NULL for the data type maximum.</param>
        /// <returns>The incremented number.</returns>
        public static Rect IncrementY(Rect value, double delta, Rect? minimum, Rect? maximum)
        {
            // Only Y is bounded; min and max copy X, Width and Height so Range leaves them
            // unchanged.
            Rect min = new Rect(value.X, minimum == null ? Double.MinValue : ((Rect)minimum).Y, value.Width, value.Height);
            Rect max = new Rect(value.X, maximum == null ? Double.MaxValue : ((Rect)maximum).Y, value.Width, value.Height);
            try
            {
                value.Y += delta;
                value = Range(value, min, max);
            }
            catch (System.ArgumentException)
            {
                value = delta > 0 ? max : min;
            }
            return value;
        }


        /// <summary>
        /// Ranges the specified value between the specified minimum and maximum rect.
        /// </summary>
        /// <param name="value">The value to evaluate.</param>
        /// <param name="min">The minimum rect.</param>
        /// <param name="max">The maximum rect.</param>
        /// <returns>
        /// The range-constrained rect.
        /// </returns>
        public static Rect Range(Rect value, Rect min, Rect max)
        {
            // Each field is clamped on its own; when a minimum is above its maximum, the minimum
            // wins.
            return new Rect(DoubleHelper.Max(min.X, DoubleHelper.Min(value.X, max.X)), DoubleHelper.Max(min.Y, DoubleHelper.Min(value.Y, max.Y)),
                DoubleHelper.Max(min.Width, DoubleHelper.Min(value.Width, max.Width)), DoubleHelper.Max(min.Height, DoubleHelper.Min(value.Height, max.Height)));
        }
        

        /// <summary>
        /// Attempts to convert the specified string to its <see cref="Rect" /> value.
        /// </summary>
        /// <param name="text">The text string to evaluate.</param>
        /// <param name="format">The string format to use.</param>
        /// <param name="value">The converted value.</param>
        /// <returns>
        /// True if the text was successfully converted; otherwise false.
        /// </returns>
        public static bool TryConvertFromString(string text, string format, out Rect? value)
        {
            value = null;

            // Check for NULL
            if (String.IsNullOrEmpty(text))
                return true;

            // Match for "x,y,width,height" pattern
            string pattern = String.Format(CultureInfo.InvariantCulture, @"^\s*(.*?)\s*{0}\s*(.*?)\s*{0}\s*(.*?)\s*{0}\s*(.*?)\s*$", DoubleHelper.PartSeparator.Trim());
            Regex regex = new Regex(pattern, RegexOptions.Singleline);
            var match = regex.Match(text);
            if (match.Success)
            {
                double? x = null;
                double? y = null;
                double? width = null;
                double? height = null;
                DoubleHelper.TryConvertFromString(match.Groups[1].Value, format, out x);
                // All four groups always exist in this pattern, so these checks always pass.
                if (match.Groups.Count > 1)
                {
                    DoubleHelper.TryConvertFromString(match.Groups[2].Value, format, out y);
                }
                if (match.Groups.Count > 2)
                {
                    DoubleHelper.TryConvertFromString(match.Groups[3].Value, format, out width);
                }
                if (match.Groups.Count > 3)
                {
                    DoubleHelper.TryConvertFromString(match.Groups[4].Value, format, out height);
                }

                // Any field that fails to parse becomes 0 instead of rejecting the text. A negative
                // width or height is no rectangle, so the text does not convert.
                if (((width ?? 0) < 0) || ((height ?? 0) < 0))
                    return false;
                value = new Rect(x == null ? 0 : (double)x, y == null ? 0 : (double)y, width == null ? 0 : (double)width, height == null ? 0 : (double)height);

                return true;
            }

            // Match for "width,height" pattern
            pattern = String.Format(CultureInfo.InvariantCulture, @"^\s*(.*?)\s*{0}\s*(.*?)\s*$", DoubleHelper.PartSeparator.Trim());
            regex = new Regex(pattern, RegexOptions.Singleline);
            match = regex.Match(text);
            if (match.Success)
            {
                double? width = null;
                double? height = null;
                DoubleHelper.TryConvertFromString(match.Groups[1].Value, format, out width);
                if (match.Groups.Count > 1)
                {
                    DoubleHelper.TryConvertFromString(match.Groups[2].Value, format, out height);
                }
                
                // Both sizes must parse here, unlike the four-value form, which falls back to 0.
                if ((width != null) && (height != null) && (width >= 0) && (height >= 0))
                {
                    value = new Rect(0, 0, (double)width, (double)height);

                    return true;
                }
            }

            return false;
        }
    }
}
