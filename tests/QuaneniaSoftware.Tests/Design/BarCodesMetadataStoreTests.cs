using System;
using System.Linq;
using System.Reflection;
using QuaneniaSoftware.Products.BarCodes.Design;
using QuaneniaSoftware.Products.BarCodes.Design.Models;
using QuaneniaSoftware.UI.Xaml.Controls.BarCodes;
using Xunit;

namespace QuaneniaSoftware.Tests.Design {

	/// <summary>
	/// The bar codes' design-time metadata store: the models it maps and the attribute table it builds (types only; no XAML object is made).
	/// </summary>
	public class BarCodesMetadataStoreTests {

		/// <summary>
		/// Once the table is built, each model's platform type is its control type, and the table holds metadata for that control.
		/// </summary>
		[Theory]
		[InlineData(typeof(BarCodeModel), typeof(BarCode))]
		[InlineData(typeof(BarCodeSymbologyModel), typeof(BarCodeSymbology))]
		[InlineData(typeof(CodabarSymbologyModel), typeof(CodabarSymbology))]
		[InlineData(typeof(Code128SymbologyModel), typeof(Code128Symbology))]
		[InlineData(typeof(Code39SymbologyModel), typeof(Code39Symbology))]
		[InlineData(typeof(Code39ExtendedSymbologyModel), typeof(Code39ExtendedSymbology))]
		[InlineData(typeof(Code93SymbologyModel), typeof(Code93Symbology))]
		[InlineData(typeof(Code93ExtendedSymbologyModel), typeof(Code93ExtendedSymbology))]
		[InlineData(typeof(Ean13SymbologyModel), typeof(Ean13Symbology))]
		[InlineData(typeof(Ean8SymbologyModel), typeof(Ean8Symbology))]
		[InlineData(typeof(Grid2DBarCodeSymbologyModel), typeof(Grid2DBarCodeSymbology))]
		[InlineData(typeof(Interleaved2of5SymbologyModel), typeof(Interleaved2of5Symbology))]
		[InlineData(typeof(LinearBarCodeSymbologyModel), typeof(LinearBarCodeSymbology))]
		[InlineData(typeof(QrCodeSymbologyModel), typeof(QrCodeSymbology))]
		[InlineData(typeof(UpcASymbologyModel), typeof(UpcASymbology))]
		[InlineData(typeof(UpcESymbologyModel), typeof(UpcESymbology))]
		public void TableMapsEachModelToItsControl(Type modelType, Type controlType) {
			var table = new ProductMetadataStore().AttributeTable;

			Assert.Same(controlType, modelType.GetProperty("PlatformType").GetValue(null));
			Assert.Contains(controlType, table.AttributedTypes);
		}

		/// <summary>
		/// The table holds the sixteen bar-code controls and nothing else.
		/// </summary>
		[Fact]
		public void TableHoldsTheProductControlsOnly() {
			var table = new ProductMetadataStore().AttributeTable;

			Assert.Equal(16, table.AttributedTypes.Count());
			Assert.All(table.AttributedTypes, type => Assert.Same(typeof(BarCode).Assembly, type.Assembly));
		}

		/// <summary>
		/// The designer host finds the store through the design assembly's <c>ProvideMetadata</c> attribute, creates it and reads its table.
		/// </summary>
		[Fact]
		public void HostFindsTheStoreThroughTheAssemblyAttribute() {
			CustomAttributeData provide = Assert.Single(typeof(ProductMetadataStore).Assembly.GetCustomAttributesData(), a => a.AttributeType.Name == "ProvideMetadataAttribute");
			var store = (ProductMetadataStore)Activator.CreateInstance((Type)provide.ConstructorArguments[0].Value);

			Assert.Contains(typeof(BarCode), store.AttributeTable.AttributedTypes);
		}

	}

}
