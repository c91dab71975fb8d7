using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Specifies which parts of an area take their own style.
	/// </summary>
	[Flags]
	public enum MicroAreaSeriesStyleKinds {

		/// <summary>
		/// The whole area uses the area style.
		/// </summary>
		None = 0,

		/// <summary>
		/// The part below the baseline uses the negative area style.
		/// </summary>
		Negative = 1,

		/// <summary>
		/// Every special style is used.
		/// </summary>
		All = 1,

	}

}
