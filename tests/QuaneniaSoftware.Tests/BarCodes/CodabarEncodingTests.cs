using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QuaneniaSoftware.UI.Xaml.Controls.BarCodes;
using Xunit;

namespace QuaneniaSoftware.Tests.BarCodes {

	/// <summary>
	/// The Codabar encoding table. <see cref="CodabarSymbology"/>'s type initializer registers a dependency property, which
	/// cannot run here, so the private static table is reached through a delegate (that runs no type initializer).
	/// </summary>
	public class CodabarEncodingTests {

		/// <summary>
		/// The standard's element patterns (bar, space, bar, ... with 1 for a wide element) of the characters read back here.
		/// </summary>
		private static readonly Dictionary<string, char> StandardPatterns = new Dictionary<string, char> {
			{ "0000011", '0' }, { "0000110", '1' }, { "0001001", '2' }, { "1100000", '3' }, { "0010010", '4' }, { "1000010", '5' },
			{ "0100001", '6' }, { "0010101", '+' }, { "0011010", 'A' }, { "0101001", 'B' }, { "0001011", 'C' }, { "0001110", 'D' }
		};

		/// <summary>
		/// Each character's seven elements, read as narrow (N bar, n space) or wide (A bar, a space), give back the value.
		/// </summary>
		[Theory]
		[InlineData("A40156B")]
		[InlineData("B0123B")]
		[InlineData("D12+34D")]
		public void EncodedValueReadsBack(string value) {
			var createEncodingTable = (Func<Dictionary<char, string>>)typeof(CodabarSymbology).GetMethod("CreateEncodingTable", BindingFlags.NonPublic | BindingFlags.Static).CreateDelegate(typeof(Func<Dictionary<char, string>>));
			var encodingTable = createEncodingTable();

			var readBack = new string(value.Select(ch => {
				var pattern = encodingTable[ch];
				var isBarSpaceAlternating = pattern.Select((element, i) => char.IsUpper(element) == (i % 2 == 0)).All(b => b);
				var bits = new string(pattern.Select(element => char.ToUpperInvariant(element) == 'A' ? '1' : '0').ToArray());
				return isBarSpaceAlternating && StandardPatterns.TryGetValue(bits, out var decoded) ? decoded : '?';
			}).ToArray());

			Assert.Equal(value, readBack);
		}
	}
}
