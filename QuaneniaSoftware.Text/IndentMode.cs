namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Specifies how a new line is indented.
	/// </summary>
	public enum IndentMode {

		/// <summary>
		/// New lines are not indented.
		/// </summary>
		None,

		/// <summary>
		/// New lines take the indent of the previous line.
		/// </summary>
		Block,

		/// <summary>
		/// New lines are indented by the language's indent provider.
		/// </summary>
		Smart,

	}

}
