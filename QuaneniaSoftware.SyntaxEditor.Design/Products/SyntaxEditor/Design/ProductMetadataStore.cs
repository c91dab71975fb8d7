using QuaneniaSoftware.Products.Shared.Design;
using QuaneniaSoftware.Products.SyntaxEditor.Design.Models;
using QuaneniaSoftware.Products.Windows.Design;
using QuaneniaSoftware.Text.Implementation;
using System;
using System.Reflection;
using System.Windows;
using Microsoft.Windows.Design.Metadata;

[assembly: ProvideMetadata(typeof(QuaneniaSoftware.Products.SyntaxEditor.Design.ProductMetadataStore))]

// This namespace provides extensibility for the designer so that the
// user interface element can be displayed within Blend.
namespace QuaneniaSoftware.Products.SyntaxEditor.Design
{
	/// <summary>
	/// Represents an attribute table for design-time customization.
	/// </summary>
	public sealed class ProductMetadataStore : IProvideAttributeTable
	{
		#region Private Fields
		/// <summary>
		/// Static and unsynchronized, so registration is once per process; two threads entering
		/// together can both pass the check.
		/// </summary>
		private static bool arePlatformTypesRegistered = false;
		#endregion

		#region RegisterPlatformTypes
		/// <summary>
		/// Registers the platform types with the appropriate static members.
		/// </summary>
		public static void RegisterPlatformTypes()
		{
			// Only should be registered once
			if (arePlatformTypesRegistered)
				return;
			// The flag is set before the calls that follow, so a call that re-enters here while
			// they run returns at once instead of registering again; if one of them throws,
			// registration is not retried.
			arePlatformTypesRegistered = true;
			// Shared platform types are registered before the types of this product's own models.
			QuaneniaSoftware.Products.Shared.Design.ProductMetadataStore.RegisterPlatformTypes();
			EditorDocumentModel.PlatformType = typeof(EditorDocument);
			SyntaxEditorModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor);
			EditorSearchViewModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSearchView);
			NavigableSymbolSelectorModel.PlatformType = typeof(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.NavigableSymbolSelector);
		}
		#endregion

		#region AttributeTable
		/// <summary>
		/// Gets the attribute table.
		/// </summary>
		/// <value>The attribute table.</value>
		public AttributeTable AttributeTable
		{
			// Each read builds a new table, while platform registration runs only on the first
			// read.
			get
			{
				// Register the platform types before anything else
				RegisterPlatformTypes();

				// This occurs when the attributes should be built.
				Type[] productModelTypes = new Type[] { typeof(SyntaxEditorModel), typeof(EditorSearchViewModel), typeof(NavigableSymbolSelectorModel) };
				// Shared attributes go into the builder before this assembly's own metadata.
				AttributeTableBuilder builder = new AttributeTableBuilder();

				// Register shared attributes
				SharedPlatformAdapter.Register(builder);

				// Register visual studio metadata for this assembly
				builder.RegisterAssemblyMetadata(Assembly.GetAssembly(typeof(AssemblyInfo)), productModelTypes);

				return builder.CreateTable();
			}
		}
		#endregion
	}
}
