using System.Collections.Generic;
using QuaneniaSoftware.UI.Xaml.Controls.BarCodes;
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
		}

		/// <summary>
		/// A set of equal items finds the same dictionary entry, as the QR tables are looked up; a null item sorts first.
		/// </summary>
		[Fact]
		public void EqualSetsFindTheSameEntryAndNullSortsFirst() {
			var table = new Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel?, QrEncodingMode>, int>();
			table.Add(new ValueSet<QrVersion, QrErrorCorrectionLevel?, QrEncodingMode>(QrVersion.Version2, QrErrorCorrectionLevel.Q, QrEncodingMode.Binary), 20);

			Assert.Equal(20, table[new ValueSet<QrVersion, QrErrorCorrectionLevel?, QrEncodingMode>(QrVersion.Version2, QrErrorCorrectionLevel.Q, QrEncodingMode.Binary)]);
			Assert.False(table.ContainsKey(new ValueSet<QrVersion, QrErrorCorrectionLevel?, QrEncodingMode>(QrVersion.Version2, QrErrorCorrectionLevel.H, QrEncodingMode.Binary)));
			Assert.True(new ValueSet<string, int>(null, 5).CompareTo(new ValueSet<string, int>("a", 0)) < 0);
		}
	}
}
