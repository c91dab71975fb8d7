using QuaneniaSoftware.UI.Xaml.Data;
using Windows.UI.Xaml;
using Xunit;

namespace QuaneniaSoftware.Tests.Shared {

	public class ConverterTests {

		/// <summary>
		/// True shows and false collapses; inverted, the other way round.
		/// </summary>
		[Theory]
		[InlineData(true, false, Visibility.Visible)]
		[InlineData(false, false, Visibility.Collapsed)]
		[InlineData(true, true, Visibility.Collapsed)]
		[InlineData(false, true, Visibility.Visible)]
		public void BooleanToVisibility(bool value, bool isInverted, Visibility expected) {
			var converter = new BooleanToVisibilityConverter() { IsInverted = isInverted };
			Assert.Equal(expected, converter.Convert(value, typeof(Visibility), null, null));
		}

		/// <summary>
		/// A length becomes a uniform thickness scaled by the multiplier; negative lengths become zero unless allowed.
		/// </summary>
		[Theory]
		[InlineData(4.0, 0.5, false, 2.0)]
		[InlineData(-4.0, 1.0, false, 0.0)]
		[InlineData(-4.0, 1.0, true, -4.0)]
		public void ThicknessScalesAndClamps(double value, double multiplier, bool allowNegative, double expected) {
			var converter = new ThicknessConverter() { AllowNegative = allowNegative, Multiplier = multiplier };
			Assert.Equal(new Thickness(expected), converter.Convert(value, typeof(Thickness), null, null));
		}

		/// <summary>
		/// The parameter formats the value; a null value gives null unless nulls are allowed.
		/// </summary>
		[Fact]
		public void StringFormat() {
			var converter = new StringFormatConverter();
			Assert.Equal("[5]", converter.Convert(5, typeof(string), "[{0}]", "en-US"));
			Assert.Null(converter.Convert(null, typeof(string), "[{0}]", "en-US"));

			converter.IsNullAllowed = true;
			Assert.Equal("[]", converter.Convert(null, typeof(string), "[{0}]", "en-US"));
		}

	}

}
