namespace QuaneniaSoftware.UI.Xaml {

	/// <summary>
	/// Specifies the unit of a <see cref="Unit"/> value.
	/// </summary>
	public enum UnitType {

		/// <summary>
		/// A length in pixels.
		/// </summary>
		Pixel,

		/// <summary>
		/// A percentage of the available length.
		/// </summary>
		Percent,

		/// <summary>
		/// A percentage of the available length; the same as <see cref="Percent"/>.
		/// </summary>
		Percentage = Percent,

	}

}
