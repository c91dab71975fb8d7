namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Specifies how a horizontal location in a view line is turned into a character position.
	/// </summary>
	public enum LocationToPositionAlgorithm {

		/// <summary>
		/// The character whose bounds contain the location.
		/// </summary>
		Absolute,

		/// <summary>
		/// The character edge nearest to the location.
		/// </summary>
		BestFit,

		/// <summary>
		/// The character edge nearest to the location, allowing virtual space past the line end as block selection needs.
		/// </summary>
		Block

	}

}
