namespace QuaneniaSoftware.Text.Languages.Python {

	/// <summary>
	/// Defines the Python versions.
	/// </summary>
	public enum PythonVersion : int {

		/// <summary>
		/// Python 2 grammar.
		/// </summary>
		Version2,

		Version3

	}

}
