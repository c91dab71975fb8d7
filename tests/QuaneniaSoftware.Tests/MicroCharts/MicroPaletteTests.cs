using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes;
using QuaneniaSoftware.UI.Xaml.Media;
using Windows.UI;
using Xunit;

namespace QuaneniaSoftware.Tests.MicroCharts {

	/// <summary>
	/// The palette whose colors style the series.
	/// </summary>
	public class MicroPaletteTests {

		/// <summary>
		/// A built-in kind gives its six base colors followed by two rounds of shades of them.
		/// </summary>
		[Fact]
		public void KindGivesBaseColorsAndShades() {
			var palette = new MicroPalette(MicroPaletteKind.Autumn);

			var colors = palette.Colors;

			Assert.Equal(18, colors.Count);
			Assert.Equal(UIColor.FromWebColor("#da4d38").ToColor(), colors[0]);
			Assert.True(UIColor.FromColor(colors[6]).HlsLightness < UIColor.FromColor(colors[0]).HlsLightness);
		}

		/// <summary>
		/// Once the base colors are edited, a new kind no longer replaces them, and the edit raises Changed.
		/// </summary>
		[Fact]
		public void EditedBaseColorsOutrankTheKind() {
			var red = Color.FromArgb(255, 255, 0, 0);
			var blue = Color.FromArgb(255, 0, 0, 255);
			var palette = new MicroPalette(red);
			int changes = 0;
			palette.Changed += (sender, e) => changes++;

			palette.BaseColors.Add(blue);
			palette.Kind = MicroPaletteKind.Sea;

			Assert.Equal(1, changes);
			Assert.Equal(MicroPaletteKind.Default, palette.Kind);
			Assert.Equal(new[] { red, blue }, palette.BaseColors);
		}

		/// <summary>
		/// Setting the kind twice before the colors are read gives the second kind's colors.
		/// </summary>
		[Fact]
		public void SecondKindReplacesTheFirst() {
			var palette = new MicroPalette();

			palette.Kind = MicroPaletteKind.Autumn;
			palette.Kind = MicroPaletteKind.Sea;

			Assert.Equal(MicroPaletteKind.Sea, palette.Kind);
			Assert.Equal(UIColor.FromWebColor("#203968").ToColor(), palette.Colors[0]);
		}

	}

}
