namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Specifies the span of time a month calendar shows at once.
	/// </summary>
	public enum MonthCalendarViewMode {

		/// <summary>
		/// The days of one month.
		/// </summary>
		Month,

		/// <summary>
		/// The months of one year.
		/// </summary>
		Year,

		/// <summary>
		/// The years of one decade.
		/// </summary>
		Decade,

		/// <summary>
		/// The decades of one century.
		/// </summary>
		Century,

	}
}
