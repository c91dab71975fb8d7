namespace QuaneniaSoftware.Products.Shared.Design {
	using System;
	using System.Reflection;
	using Microsoft.Windows.Design.Metadata;
	using QuaneniaSoftware.Products.Windows.Design;

	/// <summary>
	/// Adds the design-time metadata of the shared assembly to a product's attribute table.
	/// </summary>
	public static class SharedPlatformAdapter {

		/// <summary>
		/// Registers the metadata of the shared controls with the given builder.
		/// </summary>
		/// <param name="builder">The builder of the product's attribute table.</param>
		/// <remarks>The shared platform types must be registered first (<see cref="ProductMetadataStore.RegisterPlatformTypes"/>).</remarks>
		public static void Register(AttributeTableBuilder builder) {
			Type[] sharedModelTypes = new Type[0];
			builder.RegisterAssemblyMetadata(Assembly.GetAssembly(typeof(QuaneniaSoftware.Products.AssemblyInfo)), sharedModelTypes);
		}

	}
}
