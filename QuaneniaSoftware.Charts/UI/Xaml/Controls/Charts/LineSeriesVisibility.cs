/*
 * Bit flags for line parts; All is 3, which is Positive (1) OR Negative (2).
 */
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	[Flags]
	public enum LineSeriesVisibility {
		None = 0,
		Positive = 1,
		Negative = 2,
		All = 3,
	}
}
