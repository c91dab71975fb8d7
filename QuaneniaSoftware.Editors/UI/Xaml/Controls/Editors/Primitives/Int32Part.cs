/*
 * Spins and parses nullable Int32 parts. Spinning picks a signed step from the request, hands it
 * with the limits to Int32Helper.Increment, writes the result back into request.Value and reports
 * whether it changed. Parsing takes the rest of the text or, when IsComposited is true, stops at
 * the next part separator.
 */
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
    internal class Int32Part : FormattedPartBase<int?>, ISpinnablePart<int?> {
        public bool ApplyIncrementalChange(IncrementalChangeRequest<int?> request) {
            if (request == null) throw new ArgumentNullException("request");
            if (request.Value == null) return false;
            var originalValue = request.Value;
            // Missing step sizes default to 1 and 5, so a MultipleIncrease from 10 with no
            // LargeChange calls Increment(10, 5, Minimum, Maximum).
            int smallChange = request.SmallChange ?? 1;
            int largeChange = request.LargeChange ?? 5;
            switch(request.Kind) {
                case IncrementalChangeRequestKind.Decrease: request.Value = Int32Helper.Increment(request.Value.Value, -smallChange, request.Minimum, request.Maximum); break;
                case IncrementalChangeRequestKind.Increase: request.Value = Int32Helper.Increment(request.Value.Value, smallChange, request.Minimum, request.Maximum); break;
                case IncrementalChangeRequestKind.MultipleDecrease: request.Value = Int32Helper.Increment(request.Value.Value, -largeChange, request.Minimum, request.Maximum); break;
                case IncrementalChangeRequestKind.MultipleIncrease: request.Value = Int32Helper.Increment(request.Value.Value, largeChange, request.Minimum, request.Maximum); break;
            }
            // The HasValue check keeps a switch between null and 0 from looking unchanged, since
            // GetValueOrDefault maps null to 0.
            return originalValue.GetValueOrDefault() != request.Value.GetValueOrDefault() || originalValue.HasValue != request.Value.HasValue;
        }

        protected virtual bool IsComposited {
            get { return false; }
        }

        public override bool TryParseText(string text, int startOffset, System.Globalization.CultureInfo culture, out int offset) {
            offset = text.Length;

            culture = culture ?? System.Globalization.CultureInfo.CurrentCulture;
            if (this.IsComposited && text != null) {
                var separator = Int32Helper.PartSeparator;
                // Searches case-insensitively from startOffset. A separator found right at
                // startOffset sets offset equal to it, so the method returns false.
                var idx = text.IndexOf(separator.Trim(), startOffset, StringComparison.OrdinalIgnoreCase);
                if (idx != -1)
                    offset = idx;
            }

            return offset > startOffset;
        }
    }
}
