namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>Represents a helper for implementing a <see cref="GuidEditor" />.</summary>
    internal static class GuidHelper
    {
        /// <summary>
        /// Converts the specified value to a string value for editing using the specified settings.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>
        /// The string value.
        /// </returns>
        public static string ConvertToString(Guid? value)
        {
            if (value == null)
                return null;
            // Guid.ToString with no format gives the 32 hex digits in five groups joined by
            // hyphens.
            return value.ToString();
        }
        
        
        /// <summary>
        /// Creates a new <see cref="Guid" /> instance.
        /// </summary>
        /// <returns>A new <see cref="Guid" /> instance.</returns>
        public static Guid CreateNewGuid()
        {
            return System.Guid.NewGuid();
        }
        
        
        /// <summary>
        /// Returns a generated collection of <see cref="IPart" />s for the specified settings.
        /// </summary>
        /// <returns>
        /// The generated collection of <see cref="IPart" />s.
        /// </returns>
        public static IList<IPart> GenerateParts()
        {
            List<IPart> parts = new List<IPart>();
            parts.Add(new GuidPart());
            return new ReadOnlyCollection<IPart>(parts);
        }


        /// <summary>
        /// Attempts to convert the specified string to its <see cref="Guid" /> value.
        /// </summary>
        /// <param name="text">The text string to evaluate.</param>
        /// <param name="value">The converted value.</param>
        /// <returns>True if the text was successfully converted; otherwise false.</returns>
        public static bool TryConvertFromString(string text, out Guid? value)
        {
            // Empty text is a valid edit that clears the value, so it returns true with null.
            value = null;

            // Check for NULL
            if (String.IsNullOrEmpty(text))
                return true;

            Guid temp;
            // Guid.TryParse accepts every standard GUID layout, with or without braces or hyphens.
            if (Guid.TryParse(text, out temp))
            {
                value = temp;
                return true;
            }
            return false;
        }
    }
}
