namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	/// <summary>
	/// Specifies a QR encoding mode.
	/// </summary>
	public enum QrEncodingMode {

		/// <summary>
		/// Numeric encoding mode.
		/// </summary>
		Numeric = 0,

		/// <summary>
		/// Alphanumeric encoding mode.
		/// </summary>
		Alphanumeric = 1,

		/// <summary>
		/// Binary encoding mode.
		/// </summary>
		Binary = 2,

		/// <summary>
		/// Kanji encoding mode.
		/// </summary>
		Kanji = 3

	}

}
