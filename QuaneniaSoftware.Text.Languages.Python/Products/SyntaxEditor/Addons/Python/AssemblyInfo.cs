namespace QuaneniaSoftware.Products.SyntaxEditor.Addons.Python
{
	/// <summary>
	/// Provides information about this assembly.
	/// </summary>
	public sealed class AssemblyInfo : QuaneniaSoftware.Products.AssemblyInfo
	{
		private static AssemblyInfo instance;

		/// <summary>
		/// Initializes a new instance of the <see cref="AssemblyInfo"/> class.
		/// </summary>
		private AssemblyInfo()
		{
		}

		/// <summary>
		/// Gets the instance.
		/// </summary>
		public static AssemblyInfo Instance
		{
			get
			{
				if (instance == null)
					instance = new AssemblyInfo();
				return instance;
			}
		}

		/// <summary>
		/// Gets a type indicating the license type.
		/// </summary>
		public override AssemblyLicenseType LicenseType
		{
			get { return AssemblyLicenseType.Locked; }
		}

		/// <summary>
		/// Gets a type indicating the supported platform.
		/// </summary>
		public override AssemblyPlatform Platform
		{
			get { return AssemblyPlatform.WindowsRuntime; }
		}

		/// <summary>
		/// Gets a string containing the 3-letter code for the product.
		/// </summary>
		public sealed override string  ProductCode
		{
			get { return "SA3"; }
		}

		/// <summary>
		/// Gets an integer containing the product id.
		/// </summary>
		public sealed override int  ProductId
		{
			get { return 65536; }
		}

	}
}
