namespace QuaneniaSoftware.Products.SyntaxEditor {
	using System;
	using QuaneniaSoftware.Products;

	/// <summary>
	/// Provides programmatic access to the assembly's information.  This class cannot be inherited.
	/// </summary>
    public sealed class AssemblyInfo : QuaneniaSoftware.Products.AssemblyInfo {

		// Singleton
		private static AssemblyInfo instance;

		/// <summary>
		/// Prevents a default instance of the <see cref="AssemblyInfo" /> class from being created.
		/// </summary>
		private AssemblyInfo() { }

		/// <summary>
		/// Gets the single instace of this class.
		/// </summary>
		public static AssemblyInfo Instance {
			get {
				if (instance == null) instance = new AssemblyInfo();
				return instance;
			}
		}

		/// <summary>
		/// Gets the license type of the assembly.
		/// </summary>
		/// <value>
		/// One of the <see cref="T:QuaneniaSoftware.Products.AssemblyLicenseType" /> values.
		/// </value>
		public override AssemblyLicenseType LicenseType {
			get { return AssemblyLicenseType.Evaluation; }
		}

		/// <summary>
		/// Gets the platform the assembly targets.
		/// </summary>
		/// <value>
		/// One of the <see cref="T:QuaneniaSoftware.Products.AssemblyPlatform" /> values.
		/// </value>
		public override AssemblyPlatform Platform {
			get { return AssemblyPlatform.WindowsPhone81; }
		}

		/// <summary>
		/// Gets the product's 3-character code.
		/// </summary>
		public sealed override string ProductCode {
			get { return "SED"; }
		}

		/// <summary>
		/// Gets the product's identifier.
		/// </summary>
		public sealed override Int32 ProductId {
			get { return 2; }
		}

	}
}
