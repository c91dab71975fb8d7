/*
 * Ties design-time model classes to their runtime controls and hands the designer an attribute
 * table through the assembly-level provider attribute. Each read of AttributeTable first runs the
 * one-time platform registration, then builds a fresh table from the shared adapter's
 * registrations plus this assembly's metadata for the three task models.
 */
[assembly: Microsoft.Windows.Design.Metadata.ProvideMetadata(typeof(QuaneniaSoftware.Products.Views.Design.ProductMetadataStore))]

namespace QuaneniaSoftware.Products.Views.Design {
	#pragma warning disable 1591

	using System;
	using System.Reflection;
	using Microsoft.Windows.Design.Metadata;
	using System.Diagnostics.CodeAnalysis;
	using QuaneniaSoftware.Products.Windows.Design;

	/// <summary>
	/// Provides metadata for a Visual Studio design environment.
	/// </summary>
	public sealed class ProductMetadataStore : IProvideAttributeTable {
		/// <summary>
		/// Static, so the one-time registration is shared by every instance and every table build.
		/// </summary>
		private static bool arePlatformTypesRegistered = false;

		public AttributeTable AttributeTable {
			get {
				// Register platform types
				RegisterPlatformTypes();
				
				// Build and return the attribute table
				Type[] designTypes = { typeof(QuaneniaSoftware.Products.Views.Design.Models.TaskBoardModel), typeof(QuaneniaSoftware.Products.Views.Design.Models.TaskCardModel), typeof(QuaneniaSoftware.Products.Views.Design.Models.TaskColumnModel) };
				// Shared adapter registrations and this assembly's metadata go into one builder,
				// so CreateTable returns them as a single table.
				AttributeTableBuilder builder = new AttributeTableBuilder();
				QuaneniaSoftware.Products.Shared.Design.SharedPlatformAdapter.Register(builder);
				builder.RegisterAssemblyMetadata(Assembly.GetAssembly(typeof(AssemblyInfo)), designTypes);
				return builder.CreateTable();
			}
		}

		/// <summary>
		/// Registers all platform types.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		public static void RegisterPlatformTypes() {
			if (arePlatformTypesRegistered == true) return;
			// The flag is set before any registration work, so a re-entrant call returns
			// immediately instead of repeating it.
			arePlatformTypesRegistered = true;

			// Register our base platform types
			QuaneniaSoftware.Products.Shared.Design.ProductMetadataStore.RegisterPlatformTypes();

			// Referenced directly by design models
			QuaneniaSoftware.Products.Views.Design.Models.TaskBoardModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.Views.TaskBoard);
			// Each model's PlatformType names the runtime control it stands for.
			QuaneniaSoftware.Products.Views.Design.Models.TaskCardModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.Views.TaskCard);
			QuaneniaSoftware.Products.Views.Design.Models.TaskColumnModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.Views.TaskColumn);
		}
	}
}
