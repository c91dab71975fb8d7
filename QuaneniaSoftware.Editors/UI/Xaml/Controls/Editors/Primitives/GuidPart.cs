/*
 * Lets a nullable Guid part be spun and parsed: every spin kind swaps in a new Guid, and parsing
 * takes the rest of the text.
 */
using System;
using System.Globalization;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
    internal class GuidPart : PartBase<Guid?>, ISpinnablePart<Guid?> {
        public bool ApplyIncrementalChange(IncrementalChangeRequest<Guid?> request) {
            if (request == null) throw new ArgumentNullException("request");
            // Null values stay null; otherwise a change is reported.
            if (request.Value == null) return false;
            request.Value = GuidHelper.CreateNewGuid();
            return true;
        }

        public override bool TryParseText(string text, int startOffset, CultureInfo culture, out int offset) {
            offset = text.Length;
            return offset > startOffset;
        }
    }
}
