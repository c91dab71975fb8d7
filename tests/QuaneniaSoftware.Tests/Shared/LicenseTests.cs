using QuaneniaSoftware.Products;
using QuaneniaSoftware.UI.Xaml.Controls.BarCodes;
using Xunit;

namespace QuaneniaSoftware.Tests.Shared {

	public class LicenseTests {

		/// <summary>
		/// A bar code's licence check finds no licence, so the control runs unlicensed.
		/// </summary>
		[Fact]
		public void BarCodeLicenseCheckAnswersUnlicensed() {
			var licenseType = QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.BarCodes.AssemblyInfo.Instance, typeof(Code128Symbology));

			Assert.Equal(AssemblyLicenseType.Unlicensed, licenseType);
		}

		/// <summary>
		/// An unlicensed or evaluation control shows a watermark; a licensed one shows none.
		/// </summary>
		[Theory]
		[InlineData(AssemblyLicenseType.Unlicensed, true)]
		[InlineData(AssemblyLicenseType.Evaluation, true)]
		[InlineData(AssemblyLicenseType.None, false)]
		public void WatermarkIsShownUnlessLicensed(AssemblyLicenseType licenseType, bool hasWatermark) {
			Assert.Equal(hasWatermark, QuaneniaLicenseManager.GetWatermarkText(licenseType) != null);
		}

	}

}
