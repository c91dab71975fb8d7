using System;
using QuaneniaSoftware.UI.Xaml.Media;
using Xunit;

namespace QuaneniaSoftware.Tests.Shared {

	public class UIColorTests {

		/// <summary>
		/// Web colours in their long, short, alpha and named forms parse, and are written back as #AARRGGBB, or as #RRGGBB without alpha.
		/// </summary>
		[Theory]
		[InlineData("#FF8000", true, "#FFFF8000")]
		[InlineData("#80ff8000", true, "#80FF8000")]
		[InlineData("#F80", true, "#FFFF8800")]
		[InlineData("#8F80", true, "#88FF8800")]
		[InlineData("red", true, "#FFFF0000")]
		[InlineData("#80FF8000", false, "#FF8000")]
		public void ParsesAndWritesWebColors(string webColor, bool includeAlpha, string expected) {
			Assert.Equal(expected, UIColor.FromWebColor(webColor).ToWebColor(includeAlpha));
		}

		/// <summary>
		/// Text that is no web colour is refused with an ArgumentException, which the callers catch.
		/// </summary>
		[Theory]
		[InlineData("#GG0000")]
		[InlineData("#12345")]
		[InlineData("")]
		[InlineData("notacolor")]
		public void RejectsInvalidWebColors(string webColor) {
			Assert.Throws<ArgumentException>(() => UIColor.FromWebColor(webColor));
		}

		/// <summary>
		/// A copy is adjusted on its own, as the palette brushes rely on: lighten and darken by 1 give white and black.
		/// </summary>
		[Fact]
		public void AdjustingACopyLeavesTheOriginal() {
			var baseColor = UIColor.FromWebColor("#336699");
			var light = baseColor;
			light.Lighten(1);
			var dark = baseColor;
			dark.Darken(1);

			Assert.Equal("#336699", baseColor.ToWebColor(false));
			Assert.Equal("#FFFFFF", light.ToWebColor(false));
			Assert.Equal("#000000", dark.ToWebColor(false));
		}

		/// <summary>
		/// Setting the HLS lightness keeps the hue: mid-lightness pure red lightened to 0.75 is #FF8080.
		/// </summary>
		[Fact]
		public void SettingLightnessKeepsHue() {
			var color = UIColor.FromWebColor("#FF0000");
			Assert.Equal(0.5, color.HlsLightness, 3);

			color.HlsLightness = 0.75;

			Assert.Equal("#FF8080", color.ToWebColor(false));
		}

		/// <summary>
		/// The W3C brightness weighs green most; the palettes shade colours above 178 darker.
		/// </summary>
		[Theory]
		[InlineData("#FFFFFF", 255)]
		[InlineData("#00FF00", 149)]
		[InlineData("#0000FF", 29)]
		public void W3CBrightnessWeighsChannels(string webColor, int expected) {
			Assert.Equal(expected, UIColor.FromWebColor(webColor).W3CBrightness);
		}


		/// <summary>
		/// The complement has the opposite hue, and a tint scales each channel by the tint colour's.
		/// </summary>
		[Fact]
		public void ComplementAndTint() {
			var red = Windows.UI.Color.FromArgb(255, 255, 0, 0);
			Assert.Equal("#00FFFF", UIColor.FromColorComplement(red).ToWebColor(false));

			var color = UIColor.FromWebColor("#FF80FF");
			color.Tint(Windows.UI.Color.FromArgb(255, 255, 0, 128));
			Assert.Equal("#FFFF0080", color.ToWebColor(true));
		}

	}

}
