using System;

namespace QuaneniaSoftware.Products.Views {

	/// <summary>
	/// A WinRT implementation of <see cref="QuaneniaSoftware.Products.AssemblyInfo"/>.
	/// </summary>
	public sealed class AssemblyInfo : QuaneniaSoftware.Products.AssemblyInfo {
		private static AssemblyInfo instance;

		private AssemblyInfo() {
		}

		/// <summary>
		/// Gets the instance of the AssemblyInfo.
		/// </summary>
		public static AssemblyInfo Instance {
			get {
				// Lazy initialize the assembly information
				if (instance == null)
					instance = new AssemblyInfo();
				return instance;
			}
		}

		/// <summary>
		/// Gets the license type.
		/// </summary>
		public override AssemblyLicenseType LicenseType {
			get { return AssemblyLicenseType.None; }
		}

		/// <summary>
		/// Gets the platform code.
		/// </summary>
		public override AssemblyPlatform Platform {
			get { return AssemblyPlatform.WinRT; }
		}

		/// <summary>
		/// Gets the product code.
		/// </summary>
		public sealed override string ProductCode {
			get { return "VWS"; }
		}

		/// <summary>
		/// Gets the product identifier.
		/// </summary>
		public sealed override int ProductId {
			get { return 10; }
		}

	}

}
