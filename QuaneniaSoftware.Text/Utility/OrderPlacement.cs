namespace QuaneniaSoftware.Text.Utility {

	/// <summary>
	/// Specifies whether an object is placed before or after the object an <see cref="Ordering"/> names.
	/// </summary>
	public enum OrderPlacement {

		/// <summary>
		/// The object is placed before the named object.
		/// </summary>
		Before,

		/// <summary>
		/// The object is placed after the named object.
		/// </summary>
		After,
	}
}
