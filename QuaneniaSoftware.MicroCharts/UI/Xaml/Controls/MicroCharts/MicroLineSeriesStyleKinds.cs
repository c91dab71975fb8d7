using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Specifies which parts of a line take their own style.
	/// </summary>
	[Flags]
	public enum MicroLineSeriesStyleKinds {

		/// <summary>
		/// The whole line uses the line style.
		/// </summary>
		None = 0,

		/// <summary>
		/// The part below the baseline uses the negative line style.
		/// </summary>
		Negative = 1,

		/// <summary>
		/// Every special style is used.
		/// </summary>
		All = 1,

	}

}
