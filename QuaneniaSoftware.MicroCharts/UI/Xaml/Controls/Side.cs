namespace QuaneniaSoftware.UI.Xaml.Controls {

	/// <summary>
	/// Specifies a side of a rectangle.
	/// </summary>
	public enum Side {

		/// <summary>
		/// The left side.
		/// </summary>
		Left,

		/// <summary>
		/// The top side.
		/// </summary>
		Top,

		/// <summary>
		/// The right side.
		/// </summary>
		Right,

		/// <summary>
		/// The bottom side.
		/// </summary>
		Bottom,

	}

}
