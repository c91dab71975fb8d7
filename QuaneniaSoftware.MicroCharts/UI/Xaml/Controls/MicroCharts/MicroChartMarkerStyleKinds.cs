using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Specifies which markers take their own style rather than the series' marker style.
	/// </summary>
	[Flags]
	public enum MicroChartMarkerStyleKinds {

		/// <summary>
		/// Every marker uses the marker style.
		/// </summary>
		None = 0,

		/// <summary>
		/// Markers below the baseline use the negative marker style.
		/// </summary>
		Negative = 1,

		/// <summary>
		/// The highest point uses the high marker style.
		/// </summary>
		High = 2,

		/// <summary>
		/// The lowest point uses the low marker style.
		/// </summary>
		Low = 4,

		/// <summary>
		/// The first point uses the first marker style.
		/// </summary>
		First = 8,

		/// <summary>
		/// The last point uses the last marker style.
		/// </summary>
		Last = 16,

		/// <summary>
		/// Every special marker style is used.
		/// </summary>
		All = 31,

	}

}
