using System.Linq;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using Xunit;

namespace QuaneniaSoftware.Tests.MicroCharts {

	/// <summary>
	/// The value list that a series' items source or a box plot's values take as a string.
	/// </summary>
	public class MicroSeriesItemsSourceConverterTests {

		/// <summary>
		/// Semicolon-separated numbers become the series' values in order.
		/// </summary>
		[Fact]
		public void ValueListBecomesNumbers() {
			Assert.Equal(new[] { 1.0, -2.0, 30.0 }, MicroSeriesItemsSourceConverter.ConvertFromStringInternal("1;-2;30").ToArray());
		}

		/// <summary>
		/// Parts that are not numbers are skipped, an empty list gives no values and no string gives no list.
		/// </summary>
		[Fact]
		public void InvalidPartsAreSkipped() {
			Assert.Equal(new[] { 1.0, 3.0 }, MicroSeriesItemsSourceConverter.ConvertFromStringInternal("1;x;;3").ToArray());
			Assert.Empty(MicroSeriesItemsSourceConverter.ConvertFromStringInternal(""));
			Assert.Null(MicroSeriesItemsSourceConverter.ConvertFromStringInternal(null));
		}

	}

}
