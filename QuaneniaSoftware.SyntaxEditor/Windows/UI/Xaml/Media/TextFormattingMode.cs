namespace Windows.UI.Xaml.Media {

	/// <summary>
	/// Specifies the text formatting mode.
	/// </summary>
	internal enum TextFormattingMode {

		/// <summary>
		/// Specifies ideal text metrics.
		/// </summary>
		Ideal,

		/// <summary>
		/// Specifies display text metrics.
		/// </summary>
		Display

	}

}
