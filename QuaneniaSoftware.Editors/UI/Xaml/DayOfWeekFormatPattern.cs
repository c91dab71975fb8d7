namespace QuaneniaSoftware.UI.Xaml {

	/// <summary>
	/// Specifies how the name of a day of the week is written.
	/// </summary>
	public enum DayOfWeekFormatPattern {

		/// <summary>
		/// The first letter of the name.
		/// </summary>
		SingleLetter,

		/// <summary>
		/// The shortest name of the culture.
		/// </summary>
		Shortest,

		/// <summary>
		/// The shortest name of the culture, in uppercase.
		/// </summary>
		ShortestUppercase,

		/// <summary>
		/// The abbreviated name of the culture.
		/// </summary>
		Abbreviated,

		/// <summary>
		/// The abbreviated name of the culture, in uppercase.
		/// </summary>
		AbbreviatedUppercase,

		/// <summary>
		/// The full name of the culture.
		/// </summary>
		Full,

	}
}
