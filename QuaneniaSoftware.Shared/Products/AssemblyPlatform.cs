namespace QuaneniaSoftware.Products {

	/// <summary>
	/// Specifies the platform a product assembly targets.
	/// </summary>
	public enum AssemblyPlatform {

		/// <summary>
		/// Windows Store apps (WinRT).
		/// </summary>
		WinRT,

		/// <summary>
		/// The Windows Runtime (universal apps).
		/// </summary>
		WindowsRuntime,

		/// <summary>
		/// Windows Phone 8.1.
		/// </summary>
		WindowsPhone81,

	}

}
