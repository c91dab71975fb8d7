using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Specifies which bars take their own style rather than the bar style.
	/// </summary>
	[Flags]
	public enum MicroBarSeriesStyleKinds {

		/// <summary>
		/// Every bar uses the bar style.
		/// </summary>
		None = 0,

		/// <summary>
		/// Bars below the baseline use the negative bar style.
		/// </summary>
		Negative = 1,

		/// <summary>
		/// The highest bar uses the high bar style.
		/// </summary>
		High = 2,

		/// <summary>
		/// The lowest bar uses the low bar style.
		/// </summary>
		Low = 4,

		/// <summary>
		/// Every special style is used.
		/// </summary>
		All = 7,

	}

}
