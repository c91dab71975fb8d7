namespace QuaneniaSoftware.Products.Shared.Design {
	using System;

	/// <summary>
	/// Maps the design models of the shared controls, which the products' controls build on, to their platform types.
	/// </summary>
	public static class ProductMetadataStore {

		private static Boolean arePlatformTypesRegistered;

		/// <summary>
		/// Registers the platform types of the shared design models; calls after the first return at once.
		/// </summary>
		public static void RegisterPlatformTypes() {
			if (ProductMetadataStore.arePlatformTypesRegistered)
				return;
			// No design model of a shared control is named by any product, so there is no platform type to map yet
			ProductMetadataStore.arePlatformTypesRegistered = true;
		}

	}
}
