using System;

namespace QuaneniaSoftware.Products {

	/// <summary>
	/// Checks the license of a product for the controls and languages of that product.
	/// </summary>
	public static class QuaneniaLicenseValidator {

		/// <summary>
		/// Validates the license of the product that the specified assembly information describes.
		/// </summary>
		/// <param name="assemblyInfo">The <see cref="AssemblyInfo"/> of the product assembly.</param>
		/// <param name="type">The type of the control or language that asks, for which the check is made.</param>
		/// <returns>
		/// The <see cref="AssemblyLicenseType"/> found for the caller. No license is issued for this
		/// build, so none is found and the result is <see cref="AssemblyLicenseType.Unlicensed"/>; the
		/// callers then show their watermark or notice.
		/// </returns>
		public static AssemblyLicenseType ValidateLicense(AssemblyInfo assemblyInfo, Type type) {
			// No license is made for any product, so there is none to find for this product code and
			// the caller runs unlicensed.
			return AssemblyLicenseType.Unlicensed;
		}

	}

}
