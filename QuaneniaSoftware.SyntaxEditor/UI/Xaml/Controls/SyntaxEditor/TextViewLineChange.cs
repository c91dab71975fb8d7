namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Specifies what happened to a view line during the last layout.
	/// </summary>
	public enum TextViewLineChange {

		/// <summary>
		/// The line kept its text and its place.
		/// </summary>
		None,

		/// <summary>
		/// The line is new or its text was formatted again.
		/// </summary>
		NewOrReformatted,

		/// <summary>
		/// The line kept its text but moved vertically.
		/// </summary>
		Translated

	}

}
