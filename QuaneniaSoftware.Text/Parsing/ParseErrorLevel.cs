namespace QuaneniaSoftware.Text.Parsing {

	/// <summary>
	/// Specifies the severity of a parse error.
	/// </summary>
	public enum ParseErrorLevel {

		/// <summary>
		/// An informational message.
		/// </summary>
		Information,

		/// <summary>
		/// A warning.
		/// </summary>
		Warning,

		/// <summary>
		/// An error.
		/// </summary>
		Error,

	}

}
