using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Specifies which data points show a marker.
	/// </summary>
	[Flags]
	public enum MicroChartMarkerVisibility {

		/// <summary>
		/// No marker is shown.
		/// </summary>
		None = 0,

		/// <summary>
		/// Points on or above the baseline.
		/// </summary>
		Positive = 1,

		/// <summary>
		/// Points below the baseline.
		/// </summary>
		Negative = 2,

		/// <summary>
		/// The point with the highest value.
		/// </summary>
		High = 4,

		/// <summary>
		/// The point with the lowest value.
		/// </summary>
		Low = 8,

		/// <summary>
		/// The first point.
		/// </summary>
		First = 16,

		/// <summary>
		/// The last point.
		/// </summary>
		Last = 32,

		/// <summary>
		/// Every point.
		/// </summary>
		All = 63,

	}

}
