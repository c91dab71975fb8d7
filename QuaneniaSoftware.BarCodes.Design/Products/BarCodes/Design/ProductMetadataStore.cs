/*
 * Makes ProductMetadataStore known to the designer metadata framework, which reads its attribute
 * table. Reading AttributeTable first runs RegisterPlatformTypes, which fills a static
 * PlatformType on each bar-code model class. Then a new builder gets the shared adapter's entries,
 * followed by the product assembly's metadata for the listed model types. A static flag makes the
 * platform-type registration run once per process, however often the table is read.
 */
[assembly: Microsoft.Windows.Design.Metadata.ProvideMetadata(typeof(QuaneniaSoftware.Products.BarCodes.Design.ProductMetadataStore))]

namespace QuaneniaSoftware.Products.BarCodes.Design
{
	using QuaneniaSoftware.Products.Windows.Design;
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Reflection;
	using Microsoft.Windows.Design.Metadata;

	/// <summary>Provides metadata for the current product.</summary>
	public sealed class ProductMetadataStore : IProvideAttributeTable
	{
		// Members
		private static Boolean arePlatformTypesRegistered;

		/// <summary>Returns an attribute table built from the relevant assembly metadata.</summary>
		/// <value>An attribute table built from the relevant assembly metadata.</value>
		public AttributeTable AttributeTable
		{
			// Builds a new table on every read, but the platform-type registration inside runs
			// only the first time.
			get
			{
				// Must come before the table is built, so that every model's PlatformType is set
				// before the builder works with the model types.
				ProductMetadataStore.RegisterPlatformTypes();
				// Lists the same sixteen model classes that get a PlatformType in
				// RegisterPlatformTypes. A model added to one list and not the other is registered
				// with the builder without a platform type, or given a platform type without being
				// passed to the builder.
				Type[] compactSurfacedFrameworkTypes = new Type[]
				{
					typeof(Models.BarCodeModel),
					typeof(Models.BarCodeSymbologyModel),
					typeof(Models.CodabarSymbologyModel),
					typeof(Models.Code128SymbologyModel),
					typeof(Models.Code39SymbologyModel),
					typeof(Models.Code39ExtendedSymbologyModel),
					typeof(Models.Code93SymbologyModel),
					typeof(Models.Code93ExtendedSymbologyModel),
					typeof(Models.Ean13SymbologyModel),
					typeof(Models.Ean8SymbologyModel),
					typeof(Models.Grid2DBarCodeSymbologyModel),
					typeof(Models.Interleaved2of5SymbologyModel),
					typeof(Models.LinearBarCodeSymbologyModel),
					typeof(Models.QrCodeSymbologyModel),
					typeof(Models.UpcASymbologyModel),
					typeof(Models.UpcESymbologyModel),
				};

				AttributeTableBuilder builder = new AttributeTableBuilder();

				// Register Shared (XAML) platform-specific items first
				QuaneniaSoftware.Products.Shared.Design.SharedPlatformAdapter.Register(builder);

				// Register the product assembly
				builder.RegisterAssemblyMetadata(Assembly.GetAssembly(typeof(AssemblyInfo)), compactSurfacedFrameworkTypes);

				// The table holds the shared adapter's entries and the product assembly's entries,
				// in the order they were registered.
				return builder.CreateTable();
			}
		}
	
		/// <summary>
		/// Registers the platform.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public static void RegisterPlatformTypes()
		{
			// A second call, including one made from the shared store's registration below,
			// returns here at once.
			if (arePlatformTypesRegistered)
				return;
			// The flag is set before any registration work runs. A nested call therefore cannot
			// run the registration twice.
			arePlatformTypesRegistered = true;

			// The shared store's platform types are registered before this product's model
			// mappings.
			QuaneniaSoftware.Products.Shared.Design.ProductMetadataStore.RegisterPlatformTypes();

			// Each assignment maps a design model to its XAML control type under
			// QuaneniaSoftware.UI.Xaml.Controls.BarCodes. The model name drops the Model suffix of
			// the control name, so CodabarSymbologyModel maps to CodabarSymbology.
			QuaneniaSoftware.Products.BarCodes.Design.Models.BarCodeModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCode);
			QuaneniaSoftware.Products.BarCodes.Design.Models.BarCodeSymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.BarCodeSymbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.CodabarSymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.CodabarSymbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.Code39SymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Code39Symbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.Code128SymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Code128Symbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.Code39ExtendedSymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Code39ExtendedSymbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.Code93SymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Code93Symbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.Code93ExtendedSymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Code93ExtendedSymbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.Ean13SymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Ean13Symbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.Ean8SymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Ean8Symbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.Grid2DBarCodeSymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Grid2DBarCodeSymbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.Interleaved2of5SymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Interleaved2of5Symbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.LinearBarCodeSymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.LinearBarCodeSymbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.QrCodeSymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.QrCodeSymbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.UpcASymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.UpcASymbology);
			QuaneniaSoftware.Products.BarCodes.Design.Models.UpcESymbologyModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.BarCodes.UpcESymbology);
		}
	}
}
