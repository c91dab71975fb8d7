/*
 * Bit flags for marker visibility that combine with bitwise OR; All (63) is the OR of the six
 * single bits 1 through 32.
 */
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	[Flags]
	public enum ChartMarkerVisibility {
		None = 0,
		Positive = 1,
		Negative = 2,
		High = 4,
		Low = 8,
		First = 16,
		Last = 32,
		All = 63,
	}
}
