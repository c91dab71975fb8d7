using System;
using QuaneniaSoftware.Products.MicroCharts;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using Xunit;

namespace QuaneniaSoftware.Tests.MicroCharts {

	/// <summary>
	/// The value arithmetic behind the data view's aggregation, stacking and win/loss normalization.
	/// </summary>
	public class DataTypeHelperTests {

		/// <summary>
		/// The running average takes a count that includes the new value, as the data view's aggregation passes it.
		/// </summary>
		[Fact]
		public void RunningAverageOfAGroup() {
			object average = null;
			int count = 0;
			foreach (var value in new[] { 2.0, 4.0, 9.0 }) {
				count++;
				average = DataTypeHelper.Average(average, count, value);
			}

			Assert.Equal(5.0, average);
		}

		/// <summary>
		/// Stacked values add as doubles unless one side is decimal; a missing side counts as zero.
		/// </summary>
		[Fact]
		public void StackedValuesAdd() {
			Assert.Equal(3.5m, DataTypeHelper.Add(1.5, 2m));
			Assert.Equal(4.0, DataTypeHelper.Add(1.5, 2.5));
			Assert.Equal(7.0, DataTypeHelper.Add(null, 7.0));
		}

		/// <summary>
		/// Win/loss values become the sign of the value against the baseline, in the value's type.
		/// </summary>
		[Theory]
		[InlineData(7.3, 1.0)]
		[InlineData(-2.0, -1.0)]
		[InlineData(0.0, 0.0)]
		public void NormalizedValueIsTheSign(double value, double expected) {
			Assert.Equal(expected, DataTypeHelper.NormalizeValue(typeof(double), value, 0.0));
		}

		/// <summary>
		/// Doubles that differ by rounding compare equal, null sorts first, and other values compare by their type's order.
		/// </summary>
		[Fact]
		public void CompareRules() {
			Assert.Equal(0, DataTypeHelper.Compare(0.1 + 0.2, 0.3));
			Assert.Equal(-1, DataTypeHelper.Compare(null, 0.0));
			Assert.Equal(1, DataTypeHelper.Compare(0.0, null));
			Assert.True(DataTypeHelper.Compare(new DateTime(2020, 1, 2), new DateTime(2020, 1, 1)) > 0);
			Assert.Equal(3.0, DataTypeHelper.Max(null, 3.0));
		}

		/// <summary>
		/// A zero divisor gives zero rather than infinity, which keeps a percentage stack of zeros at the baseline.
		/// </summary>
		[Fact]
		public void DivisionByZeroGivesZero() {
			Assert.Equal(0.0, DataTypeHelper.Divide(5.0, 0.0));
			Assert.Equal(0m, DataTypeHelper.Divide(5m, 0m));
		}

		/// <summary>
		/// Numbers convert to double or decimal, a number string parses, and a date cannot become a number.
		/// </summary>
		[Fact]
		public void TryConvertToRules() {
			object fromInt = 3;
			object fromString = "2";
			object fromDate = DateTime.Now;

			Assert.True(DataTypeHelper.TryConvertTo(typeof(decimal), ref fromInt));
			Assert.Equal(3m, fromInt);
			Assert.True(DataTypeHelper.TryConvertTo(typeof(double), ref fromString));
			Assert.Equal(2.0, fromString);
			Assert.False(DataTypeHelper.TryConvertTo(typeof(double), ref fromDate));
		}

		/// <summary>
		/// An index becomes a date as days after the minimum date.
		/// </summary>
		[Fact]
		public void IndexConvertsToDays() {
			Assert.Equal(DateTime.MinValue.AddHours(36), DataTypeHelper.ConvertTo(typeof(DateTime), 1.5));
		}

		/// <summary>
		/// A value type the charts cannot plot fails with the string table's message.
		/// </summary>
		[Fact]
		public void UnsupportedTypeFailsWithTheStringTablesMessage() {
			SR.SetCustomString("ExTypeNotSupported", "Unsupported: {0}");
			try {
				var exception = Assert.Throws<InvalidOperationException>(() => DataTypeHelper.ConvertTo(typeof(string), 1));
				Assert.Equal("Unsupported: System.String", exception.Message);
			}
			finally {
				SR.ClearCustomStrings();
			}
		}

	}

}
