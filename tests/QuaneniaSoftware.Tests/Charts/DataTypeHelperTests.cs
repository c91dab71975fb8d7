using System;
using QuaneniaSoftware.UI.Xaml.Controls.Charts;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using Xunit;

namespace QuaneniaSoftware.Tests.Charts {

	/// <summary>
	/// The boxed-value arithmetic behind stacking, aggregation and axis ranges.
	/// </summary>
	public class DataTypeHelperTests {

		/// <summary>
		/// Values of different numeric types compare in the wider type, and doubles that differ only by rounding are equal.
		/// </summary>
		[Fact]
		public void CompareMixedTypesAndRounding() {
			Assert.True(DataTypeHelper.Compare(3, 2.5) > 0);
			Assert.True(DataTypeHelper.Compare(2m, 2.5) < 0);
			Assert.Equal(0, DataTypeHelper.Compare(0.1 + 0.2, 0.3));
			Assert.True(DataTypeHelper.Compare(null, 1.0) < 0);
			Assert.True(DataTypeHelper.Compare("b", "a") > 0);
		}

		/// <summary>
		/// Minimum and maximum of an axis range use the comparison, and a missing side gives the other.
		/// </summary>
		[Fact]
		public void MinAndMax() {
			Assert.Equal(2.5, DataTypeHelper.Min(3, 2.5));
			Assert.Equal(3, DataTypeHelper.Max(3, 2.5));
			Assert.Equal(4.0, DataTypeHelper.Max(null, 4.0));
		}

		/// <summary>
		/// A date plus a calendar interval steps by calendar units; a month from 31 January ends at the end of February.
		/// </summary>
		[Theory]
		[InlineData(1, TimeUnit.Month, 2024, 2, 29)]
		[InlineData(2, TimeUnit.Week, 2024, 2, 14)]
		[InlineData(1, TimeUnit.Year, 2025, 1, 31)]
		public void DatePlusInterval(double interval, TimeUnit unit, int year, int month, int day) {
			var result = DataTypeHelper.Add(new DateTime(2024, 1, 31), new DateTimeInterval(interval, unit));

			Assert.Equal(new DateTime(year, month, day), result);
		}

		/// <summary>
		/// The interval may come first as well.
		/// </summary>
		[Fact]
		public void IntervalPlusDate() {
			Assert.Equal(new DateTime(2024, 1, 1, 6, 0, 0), DataTypeHelper.Add(new DateTimeInterval(6, TimeUnit.Hour), new DateTime(2024, 1, 1)));
		}
	}
}
