using System.Globalization;
using System.Linq;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using Xunit;

namespace QuaneniaSoftware.Tests.MicroCharts {

	/// <summary>
	/// The value list that a series' items source or a box plot's values take as a string.
	/// </summary>
	public class MicroSeriesItemsSourceConverterTests {

		/// <summary>
		/// Semicolon-separated numbers become the series' values in order; parts that are not numbers are skipped, an empty
		/// list gives no values and no string gives no list.
		/// </summary>
		[Theory]
		[InlineData("1;-2;30", new[] { 1.0, -2.0, 30.0 })]
		[InlineData("1;x;;3", new[] { 1.0, 3.0 })]
		[InlineData("", new double[0])]
		[InlineData(null, null)]
		public void ValueListBecomesNumbers(string text, double[] expected) {
			Assert.Equal(expected, MicroSeriesItemsSourceConverter.ConvertFromStringInternal(text)?.ToArray());
		}

		/// <summary>
		/// A value list written in XAML uses the dot as decimal separator whatever the device's culture.
		/// </summary>
		[Fact]
		public void DecimalPointHoldsUnderAnyCulture() {
			var culture = CultureInfo.CurrentCulture;
			try {
				CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");

				Assert.Equal(new[] { 1.5, 2.25 }, MicroSeriesItemsSourceConverter.ConvertFromStringInternal("1.5;2.25").ToArray());
			}
			finally {
				CultureInfo.CurrentCulture = culture;
			}
		}

	}

}
