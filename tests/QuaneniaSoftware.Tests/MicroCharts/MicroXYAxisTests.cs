using System;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using Xunit;

namespace QuaneniaSoftware.Tests.MicroCharts {

	/// <summary>
	/// The micro chart axes, which map values to pixel positions on the drawing canvas and back.
	/// </summary>
	public class MicroXYAxisTests {

		/// <summary>
		/// A Y-axis puts its maximum at the top: 0 to 10 over 100 pixels below a 5 pixel offset places 2.5 at 80, and
		/// the position maps back to the value.
		/// </summary>
		[Fact]
		public void DoubleYAxisMapsValuesTopDownAndBack() {
			var axis = new MicroXYDoubleAxis(false, 0.0, 10.0, null) { Size = 100, Offset = 5 };

			Assert.Equal(105, axis.GetPosition(0.0));
			Assert.Equal(5, axis.GetPosition(10.0));
			Assert.Equal(80, axis.GetPosition(2.5));
			Assert.Equal(2.5, (double)axis.GetValue(80));
		}

		/// <summary>
		/// An X-axis runs left to right, and a value without a percentage stacked series is placed as it is.
		/// </summary>
		[Fact]
		public void DoubleXAxisMapsValuesLeftToRight() {
			var axis = new MicroXYDoubleAxis(true, 0.0, 4.0, null) { Size = 100 };

			Assert.Equal(25, axis.GetPosition(1.0));
			Assert.Equal(25, axis.GetPercentagePosition(0.0, 1.0));
		}

		/// <summary>
		/// An axis without range puts every value at one end: the bottom of a Y-axis whose only value is zero, otherwise 0.
		/// </summary>
		[Theory]
		[InlineData(false, 0.0, 50)]
		[InlineData(false, 5.0, 0)]
		[InlineData(true, 0.0, 0)]
		public void FlatAxisPutsValuesAtOneEnd(bool isXAxis, double value, double expectedPosition) {
			var axis = new MicroXYDoubleAxis(isXAxis, value, value, null) { Size = 50 };

			Assert.Equal(expectedPosition, axis.GetPosition(value));
		}

		/// <summary>
		/// A bound given as a string is parsed, one that cannot be converted is dropped, and the baseline defaults to zero.
		/// </summary>
		[Fact]
		public void BoundsAreConvertedOrDropped() {
			var axis = new MicroXYDoubleAxis(true, "3", "x", null);

			Assert.Equal(3.0, axis.Minimum);
			Assert.Null(axis.Maximum);
			Assert.Equal(0.0, axis.Baseline);
		}

		/// <summary>
		/// The decimal axis computes in decimal and maps back to a decimal value.
		/// </summary>
		[Fact]
		public void DecimalYAxisMapsValuesAndBack() {
			var axis = new MicroXYDecimalAxis(false, 0m, 4m, null) { Size = 100 };

			Assert.Equal(75, axis.GetPosition(1m));
			Assert.Equal(1m, (decimal)axis.GetValue(75));
		}

		/// <summary>
		/// The date axis places dates by elapsed time, and dates before its minimum at its start.
		/// </summary>
		[Fact]
		public void DateTimeXAxisPlacesDatesByElapsedTime() {
			var start = new DateTime(2020, 1, 1);
			var axis = new MicroXYDateTimeAxis(true, start, start.AddDays(10), null) { Size = 100 };

			Assert.Equal(50, axis.GetPosition(start.AddDays(5)));
			Assert.Equal(0, axis.GetPosition(start.AddDays(-1)));
			Assert.Equal(start.AddDays(5), (DateTime)axis.GetValue(50));
		}

		/// <summary>
		/// The date axis' slots are 0.1 ms under a millisecond of range, 1 ms under ten, and otherwise the power of ten one
		/// below the range's magnitude: an hour gives 100,000 ms slots, so 37.
		/// </summary>
		[Theory]
		[InlineData(5000L, 6)]
		[InlineData(50000L, 6)]
		[InlineData(36000000000L, 37)]
		public void DateTimeAxisSlotWidthFollowsTheRange(long rangeTicks, int expectedSlotCount) {
			var start = new DateTime(2020, 1, 1);
			var axis = new MicroXYDateTimeAxis(true, start, start.AddTicks(rangeTicks), null);

			Assert.Equal(expectedSlotCount, axis.SlotCount);
		}

	}

}
