namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Text;
    using Windows.Foundation;
    using System.Text.RegularExpressions;

    /// <summary>Represents a helper for implementing a <see cref="PointEditor" />.</summary>
    internal static class PointHelper
    {
        public const string DefaultFormat = "G";

        public static readonly Point DefaultLargeChangePoint = new Point(5, 5);
        public static readonly Point DefaultMaxPoint = new Point(100000, 100000);
        public static readonly Point DefaultMinPoint = new Point(-100000, -100000);
        public static readonly Point DefaultPoint = new Point(0, 0);
        public static readonly Point DefaultSmallChangePoint = new Point(1, 1);


        /// <summary>Converts the specified value to a string value for editing using the specified settings.</summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="format">The string format to use.</param>
        /// <returns>The string value.</returns>
        public static string ConvertToString(Point? value, string format)
        {
            if (value == null)
                return null;

            // Round values according to standard value for the format
            double x = ((Point)value).X;
            double y = ((Point)value).Y;
            switch (format)
            {
                case "g":
                case "G":
                    x = Math.Round(x, 4);
                    y = Math.Round(y, 4);
                    break;
            }

            // Begin building single-line editor display text
            StringBuilder result = new StringBuilder();

            result.Append(DoubleHelper.ConvertToString(x, format));
            // The text layout must match the part order from GenerateParts: X, separator, Y.
            result.Append(DoubleHelper.PartSeparator);
            result.Append(DoubleHelper.ConvertToString(y, format));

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
            PointXPart xPart = new PointXPart();
            xPart.Format = format;
            parts.Add(xPart);
            LiteralPart part = new LiteralPart();
            // The literal text must equal the separator used in ConvertToString so UpdateParts
            // lines the parts up with the text.
            part.Text = DoubleHelper.PartSeparator;
            parts.Add(part);
            PointYPart yPart = new PointYPart();
            yPart.Format = format;
            parts.Add(yPart);

            // Return generated parts
            return new ReadOnlyCollection<IPart>(parts);
        }


        /// <summary>Returns the incremented value.</summary>
        /// <param name="value">The value to increment.</param>
        /// <param name="delta">The amount to increment (positive) or decrement (negative).</param>
        /// <param name="minimum">The minimum value or NULL for the data type minimum.</param>
        /// <param name="maximum">The maximum value or NULL for the data type maximum.</param>
        /// <returns>The incremented number.</returns>
        public static Point IncrementX(Point value, double delta, Point? minimum, Point? maximum)
        {
            // Only X is bounded; min and max copy value.Y so Range leaves Y unchanged.
            Point min = new Point(minimum == null ? Double.MinValue : ((Point)minimum).X, value.Y);
            Point max = new Point(maximum == null ? Double.MaxValue : ((Point)maximum).X, value.Y);
            try
            {
                // Adding doubles overflows to infinity rather than throwing, and Range then clamps
                // infinity to the bound.
                value.X += delta;
                value = Range(value, min, max);
            }
            catch (System.ArgumentException)
            {
                // If the clamp throws, the value snaps to the bound on the side of travel.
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
        public static Point IncrementY(Point value, double delta, Point? minimum, Point? maximum)
        {
            // Only Y is bounded; min and max copy value.X so Range leaves X unchanged.
            Point min = new Point(value.X, minimum == null ? Double.MinValue : ((Point)minimum).Y);
            Point max = new Point(value.X, maximum == null ? Double.MaxValue : ((Point)maximum).Y);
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
        /// Ranges the specified value between the specified minimum and maximum value.
        /// </summary>
        /// <param name="value">The value to evaluate.</param>
        /// <param name="min">The minimum value.</param>
        /// <param name="max">The maximum value.</param>
        /// <returns>
        /// The range-constrained value.
        /// </returns>
        public static Point Range(Point value, Point min, Point max)
        {
            return new Point(DoubleHelper.Max(min.X, DoubleHelper.Min(value.X, max.X)), DoubleHelper.Max(min.Y, DoubleHelper.Min(value.Y, max.Y)));
        }
        

        /// <summary>
        /// Attempts to convert the specified string to its <see cref="Point" /> value.
        /// </summary>
        /// <param name="text">The text string to evaluate.</param>
        /// <param name="format">The string format to use.</param>
        /// <param name="value">The converted value.</param>
        /// <returns>
        /// True if the text was successfully converted; otherwise false.
        /// </returns>
        public static bool TryConvertFromString(string text, string format, out Point? value)
        {
            value = null;

            // Check for NULL
            if (String.IsNullOrEmpty(text))
                return true;

            // Match for "x,y" pattern
            string pattern = String.Format(CultureInfo.InvariantCulture, @"^\s*(.*?)\s*{0}\s*(.*?)\s*$", DoubleHelper.PartSeparator.Trim());
            Regex regex = new Regex(pattern, RegexOptions.Singleline);
            var match = regex.Match(text);
            if (match.Success)
            {
                double? x = null;
                double? y = null;
                DoubleHelper.TryConvertFromString(match.Groups[1].Value, format, out x);
                // The pattern always defines two groups, so this check always passes.
                if (match.Groups.Count > 1)
                {
                    DoubleHelper.TryConvertFromString(match.Groups[2].Value, format, out y);
                }

                // A coordinate that fails to parse becomes 0 instead of failing the whole
                // conversion.
                value = new Point(x == null ? 0 : (double)x, y == null ? 0 : (double)y);

                return true;
            }

            // Match for "x" pattern
            pattern = String.Format(CultureInfo.InvariantCulture, @"^\s*(.*?){0}?\s*$", DoubleHelper.PartSeparator.Trim());
            regex = new Regex(pattern, RegexOptions.Singleline);
            match = regex.Match(text);
            if (match.Success)
            {
                double? d = null;
                DoubleHelper.TryConvertFromString(match.Groups[1].Value, format, out d);

                // With a single number the parse must succeed, unlike the two-part form, which
                // falls back to 0.
                if (d != null)
                {
                    value = new Point((double)d, (double)d);

                    return true;
                }
            }

            return false;
        }
    }
}
