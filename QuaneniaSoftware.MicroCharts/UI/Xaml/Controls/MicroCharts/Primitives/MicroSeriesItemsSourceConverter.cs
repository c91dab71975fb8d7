using System.Collections.Generic;
using System.Globalization;
using Windows.UI.Xaml.Markup;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
    /// <summary>
    /// Used to convert a string semi-colon separated value to a collection of doubles.
    /// </summary>
    public sealed class MicroSeriesItemsSourceConverter {
        #region Static Methods

        /// <summary>
        /// A null input gives null. An empty string or a string with no numbers gives an empty
        /// list.
        /// </summary>
        internal static IEnumerable<double> ConvertFromStringInternal(string value) {
            if (value == null)
                return null;

            // Parts that fail to parse are skipped without any error, so "1;x;3" gives [1, 3].
            // Parsing uses the invariant culture, so the decimal separator is always a dot
            // whatever the device's locale.
            var parts = value.Split(new[] { ';' });
            var items = new List<double>();
            foreach (var part in parts) {
                double dblValue;
                if (double.TryParse(part, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dblValue)) {
                    items.Add(dblValue);
                }
            }

            return items;
        }

        #endregion
    }
}
