using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;
using Windows.UI;
using Xunit;

namespace QuaneniaSoftware.Tests.XamlTypeInfo {

	/// <summary>
	/// The hue, saturation and brightness conversion that the color pickers named by the Editors tables rest on.
	/// </summary>
	public class ColorPickerHsbTests {

		/// <summary>
		/// A color and its hue, saturation and brightness convert into each other, in every hue sector and for grays.
		/// </summary>
		[Theory]
		[InlineData(255, 0, 0, 0, 1, 1)]
		[InlineData(255, 255, 0, 60, 1, 1)]
		[InlineData(0, 128, 0, 120, 1, 128 / 255.0)]
		[InlineData(0, 255, 255, 180, 1, 1)]
		[InlineData(0, 0, 255, 240, 1, 1)]
		[InlineData(255, 0, 255, 300, 1, 1)]
		[InlineData(128, 128, 128, 0, 0, 128 / 255.0)]
		public void ConvertsBothWays(byte r, byte g, byte b, double hue, double saturation, double brightness) {
			double h, s, v;
			HsbHelper.ToHsb(Color.FromArgb(255, r, g, b), out h, out s, out v);
			Assert.Equal(hue, h, 6);
			Assert.Equal(saturation, s, 6);
			Assert.Equal(brightness, v, 6);
			Assert.Equal(Color.FromArgb(200, r, g, b), HsbHelper.FromHsb(200, hue, saturation, brightness));
		}

		/// <summary>
		/// Out-of-range input is brought within range: the hue wraps, saturation and brightness are clamped.
		/// </summary>
		[Fact]
		public void WrapsHueAndClampsTheRest() {
			Assert.Equal(HsbHelper.FromHsb(255, 120, 1, 1), HsbHelper.FromHsb(255, -240, 2, 5));
		}

	}

}
