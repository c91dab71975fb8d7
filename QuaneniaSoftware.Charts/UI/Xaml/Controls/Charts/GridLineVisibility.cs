/*
 * Bit flags for grid lines; All is 3, which is X (1) OR Y (2).
 */
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	[Flags]
	public enum GridLineVisibility {
		None = 0,
		X = 1,
		Y = 2,
		All = 3,
	}
}
