using QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives;
using Xunit;

namespace QuaneniaSoftware.Tests.BarCodes {

	public class ValueSetTests {

		/// <summary>
		/// Sets order by the first item, then by the second.
		/// </summary>
		[Theory]
		[InlineData(1, 9, 2, 0, -1)]
		[InlineData(2, 0, 1, 9, 1)]
		[InlineData(1, 1, 1, 2, -1)]
		[InlineData(1, 2, 1, 2, 0)]
		public void CompareToOrdersByFirstItemThenSecond(int a1, int a2, int b1, int b2, int expectedSign) {
			Assert.Equal(expectedSign, System.Math.Sign(new ValueSet<int, int>(a1, a2).CompareTo(new ValueSet<int, int>(b1, b2))));
		}	}
}
