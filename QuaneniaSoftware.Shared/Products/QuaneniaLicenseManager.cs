namespace QuaneniaSoftware.Products {

	/// <summary>
	/// Provides the license notices that the controls show.
	/// </summary>
	public static class QuaneniaLicenseManager {

		/// <summary>
		/// Returns the watermark text that a control shows for the specified license type.
		/// </summary>
		/// <param name="licenseType">The <see cref="AssemblyLicenseType"/> found by the license check.</param>
		/// <returns>The watermark text; or <see langword="null"/> when no watermark is shown.</returns>
		public static string GetWatermarkText(AssemblyLicenseType licenseType) {
			switch (licenseType) {
				case AssemblyLicenseType.None:
					return null;
				case AssemblyLicenseType.Evaluation:
					return "Evaluation Version";
				case AssemblyLicenseType.InternalUse:
					return "For Internal Use Only";
				default:
					return "Unlicensed Version";
			}
		}

	}

}
