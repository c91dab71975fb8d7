using Xunit;

namespace QuaneniaSoftware.Tests.XamlTypeInfo {

	/// <summary>
	/// The editors' design plug-in links its design models to the editors' control types.
	/// </summary>
	public class EditorsDesignMetadataStoreTests {

		/// <summary>
		/// Registering the platform types gives each model its control type, the embedded radial slider included.
		/// </summary>
		[Fact]
		public void ModelsMapToControlTypes() {
			QuaneniaSoftware.Products.Editors.Design.ProductMetadataStore.RegisterPlatformTypes();
			Assert.Equal(typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.EmbeddedRadialSlider), QuaneniaSoftware.Products.Editors.Design.Models.EmbeddedRadialSliderModel.PlatformType);
			Assert.Equal(typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.PartEditBoxBase<>), QuaneniaSoftware.Products.Editors.Design.Models.PartEditBoxBaseModel.PlatformType);
			Assert.Equal(typeof(QuaneniaSoftware.UI.Xaml.Controls.Editors.TimePicker), QuaneniaSoftware.Products.Editors.Design.Models.TimePickerModel.PlatformType);
		}

	}

}
