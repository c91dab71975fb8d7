namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	/// <summary>
	/// Specifies how a linear bar code's value is displayed using text.
	/// </summary>
	public enum LinearBarCodeValueDisplayStyle {

		/// <summary>
		/// The value should not be displayed using text.
		/// </summary>
		None,

		/// <summary>
		/// The value should be displayed centered.
		/// </summary>
		Centered,

		/// <summary>
		/// The value should be displayed left-aligned.
		/// </summary>
		LeftAligned,

		/// <summary>
		/// The value should be displayed right-aligned.
		/// </summary>
		RightAligned,

		/// <summary>
		/// The value characters should align precisely with associated bars.
		/// </summary>
		CharactersAlignedWithBars,

		/// <summary>
		/// The quiet zone should be extended to the right.
		/// </summary>
		QuietZoneExtension,

		/// <summary>
		/// The quiet zone should be extended to the left.
		/// </summary>
		QuietZoneExtensionLeft

	}

}
