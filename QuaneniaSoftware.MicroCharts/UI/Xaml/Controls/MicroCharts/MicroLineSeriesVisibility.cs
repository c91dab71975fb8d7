using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Specifies which parts of a line are drawn.
	/// </summary>
	[Flags]
	public enum MicroLineSeriesVisibility {

		/// <summary>
		/// No line is drawn.
		/// </summary>
		None = 0,

		/// <summary>
		/// The part on or above the baseline.
		/// </summary>
		Positive = 1,

		/// <summary>
		/// The part below the baseline.
		/// </summary>
		Negative = 2,

		/// <summary>
		/// The whole line.
		/// </summary>
		All = 3,

	}

}
