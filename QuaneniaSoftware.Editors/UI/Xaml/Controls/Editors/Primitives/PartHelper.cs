namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;

    /// <summary>Implements helper methods related to the collection of parts.</summary>
    internal static class PartHelper
    {
        /// <summary>
        /// Finds the index of the part that contains the specified offset.
        /// </summary>
        /// <param name="parts">The collection of parts.</param>
        /// <param name="targetOffset">The offset to match.</param>
        /// <returns>The index of the part that contains the specified offset or -1 if not found.</returns>
        public static int FindPartByOffset(IList<IPart> parts, int targetOffset)
        {
            // -1 is returned only for a null or empty list; an offset past every part picks the
            // last part.
            if ((parts == null) || (parts.Count == 0))
                return -1;

            for (int index = 0; index < parts.Count; index++)
            {
                IPart part = parts[index];
                if (part != null)
                {
                    // A caret on the start of a part belongs to it when the part has text, or when
                    // it is empty and a literal follows, so an empty value part before a separator
                    // can still be edited.
                    if (targetOffset == part.StartOffset)
                    {
                        // If the part has a length, return it
                        if (part.Length > 0)
                            return index;

                        // Check for the next literal part
                        IPart nextPart = PartHelper.GetPart(parts, index + 1);
                        if ((nextPart != null) && (nextPart.IsLiteral))
                            return index;
                    }
                    else if (targetOffset == (part.StartOffset + part.Length))
                    {
                        // Check for the next literal part
                        IPart nextPart = PartHelper.GetPart(parts, index + 1);
                        if ((nextPart != null) && (nextPart.IsLiteral))
                            return index;
                    }
                    else if (targetOffset < (part.StartOffset + part.Length))
                        return index;
                }
            }

            return parts.Count - 1;
        }


        /// <summary>
        /// Returns from the collection of parts the one with the specified index or null if not found.
        /// </summary>
        /// <param name="parts">The collection of parts.</param>
        /// <param name="index">Index of the part.</param>
        /// <returns>
        /// The <see cref="IPart" /> from the specified collection of parts or null if not found.
        /// </returns>
        public static IPart GetPart(IList<IPart> parts, int index)
        {
            if ((parts != null) && (index >= 0) && (index < parts.Count))
                return parts[index];
            return null;
        }


        /// <summary>
        /// Updates the parts.
        /// </summary>
        /// <param name="parts">The collection of parts.</param>
        /// <param name="text">The text to parse.</param>
        public static void UpdateParts(IList<IPart> parts, string text)
        {
            // Check for NULLs
            if ((parts != null) && (text != null))
            {
                // Walk each part
                int startOffset = 0;
                for (int index = 0; index < parts.Count; index++)
                {
                    IPart part = parts[index];
                    if (part != null)
                    {
                        // Each part starts where the previous one stopped; a part that fails to
                        // parse gets length zero, so the next starts at the same offset.
                        part.StartOffset = startOffset;
                        if (part.TryParseText(text, part.StartOffset, CultureInfo.CurrentCulture, out startOffset))
                        {
                            // The end offset reported by the part is clamped between its start and
                            // the text length so Substring below cannot throw.
                            startOffset = Math.Max(part.StartOffset, Math.Min(startOffset, text.Length));
                            part.Length = startOffset - part.StartOffset;
                            part.StringValue = text.Substring(part.StartOffset, part.Length);
                        }
                        else
                        {
                            part.Length = 0;
                            part.StringValue = String.Empty;
                        }
                    }
                }
            }
        }
    }
}
