using System;

namespace QuaneniaSoftware.Products {

	/// <summary>
	/// Provides the identity of a product assembly: its product code and identifier, the platform it
	/// targets and the license type it was built with.
	/// </summary>
	/// <remarks>
	/// Each product assembly holds one sealed subclass with a lazily created <c>Instance</c>, which its
	/// controls pass to <see cref="QuaneniaLicenseValidator.ValidateLicense"/>.
	/// </remarks>
	public abstract class AssemblyInfo {

		/// <summary>
		/// Gets the license type of the assembly.
		/// </summary>
		/// <value>One of the <see cref="AssemblyLicenseType"/> values.</value>
		public abstract AssemblyLicenseType LicenseType { get; }

		/// <summary>
		/// Gets the platform the assembly targets.
		/// </summary>
		/// <value>One of the <see cref="AssemblyPlatform"/> values.</value>
		public abstract AssemblyPlatform Platform { get; }

		/// <summary>
		/// Gets the product's 3-character code.
		/// </summary>
		public abstract string ProductCode { get; }

		/// <summary>
		/// Gets the product's identifier.
		/// </summary>
		public abstract int ProductId { get; }

	}

}
