namespace QuaneniaSoftware.Products {

	/// <summary>
	/// Specifies a license type, either the one an assembly was built with or the one a license check
	/// found for a caller.
	/// </summary>
	public enum AssemblyLicenseType {

		/// <summary>
		/// No license restriction: the product runs without a watermark or notice.
		/// </summary>
		None,

		/// <summary>
		/// No license was found: the product runs with its watermark or notice.
		/// </summary>
		Unlicensed,

		/// <summary>
		/// An evaluation license or build.
		/// </summary>
		Evaluation,

		/// <summary>
		/// A license or build for internal use only.
		/// </summary>
		InternalUse,

		/// <summary>
		/// A locked build, which runs only where a license unlocks it.
		/// </summary>
		Locked,

	}

}
