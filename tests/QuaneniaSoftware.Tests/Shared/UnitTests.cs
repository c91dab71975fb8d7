using QuaneniaSoftware.UI.Xaml;
using Xunit;

namespace QuaneniaSoftware.Tests.Shared {

	public class UnitTests {

		/// <summary>
		/// A pixel length is kept; a percentage is taken of the available length.
		/// </summary>
		[Theory]
		[InlineData(9, UnitType.Pixel, 200, 9)]
		[InlineData(33.3, UnitType.Percent, 300, 99.9)]
		[InlineData(100, UnitType.Percentage, 40, 40)]
		public void GetPixelsResolvesAgainstAvailableLength(double value, UnitType type, double available, double expected) {
			Assert.Equal(expected, new Unit(value, type).GetPixels(available), 6);
		}

	}

}
