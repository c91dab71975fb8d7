using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QuaneniaSoftware.UI.Xaml.Controls.BarCodes;
using QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives;
using Xunit;

namespace QuaneniaSoftware.Tests.BarCodes {

	/// <summary>
	/// The QR encoding steps that use no dependency property. <see cref="QrCodeSymbology"/>'s type initializer registers
	/// dependency properties, which cannot run here, so these private static steps are reached through delegates (that
	/// run no type initializer); the steps that read its tables are covered through <see cref="QrCodeTables"/>.
	/// </summary>
	public class QrCodeEncodingTests {

		private static T GetStep<T>(string name) where T : Delegate {
			return (T)typeof(QrCodeSymbology).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).CreateDelegate(typeof(T));
		}

		/// <summary>
		/// The standard's worked example "HELLO WORLD" 1-M: mode 0010, count 11 in 9 bits, the character pairs in 11 bits, "D" in
		/// 6 bits and the terminator pack most significant bit first into its first 10 data codewords.
		/// </summary>
		[Fact]
		public void HelloWorldBitStreamPacksIntoTheStandardsCodewords() {
			var convert = GetStep<Func<List<ValueSet<uint, int>>, List<byte>>>("ConvertBitStreamToCodewords");
			var bitStream = new List<ValueSet<uint, int>> {
				new ValueSet<uint, int>(2, 4), new ValueSet<uint, int>(11, 9),
				new ValueSet<uint, int>(779, 11), new ValueSet<uint, int>(966, 11), new ValueSet<uint, int>(1116, 11),
				new ValueSet<uint, int>(1464, 11), new ValueSet<uint, int>(1236, 11), new ValueSet<uint, int>(13, 6),
				new ValueSet<uint, int>(0, 4)
			};

			Assert.Equal(new byte[] { 32, 91, 11, 120, 209, 114, 220, 77, 67, 64 }, convert(bitStream));
		}

		/// <summary>
		/// The data codewords of all blocks are interleaved column by column, the longer blocks' last codewords at the end, then
		/// the error correction codewords the same way (version 5-Q: two blocks of 15 and two of 16 data codewords).
		/// </summary>
		[Fact]
		public void FinalDataInterleavesTheBlocks() {
			var createFinalData = GetStep<Func<List<ValueSet<List<byte>, int>>, List<List<byte>>, List<byte>>>("CreateFinalData");
			var dataBlocks = new List<ValueSet<List<byte>, int>>();
			var errorCorrectionBlocks = new List<List<byte>>();
			var blockNumber = 0;
			foreach (var group in QrCodeTables.ErrorCorrectionCharacteristics[new ValueSet<QrVersion, QrErrorCorrectionLevel>(QrVersion.Version5, QrErrorCorrectionLevel.Q)]) {
				for (var i = 0; i < group.BlocksCount; i++, blockNumber++) {
					// Block b's codeword k is b * 20 + k for data and 100 + b * 20 + k for error correction
					dataBlocks.Add(new ValueSet<List<byte>, int>(Enumerable.Range(0, group.DataCodewordsCount).Select(k => (byte)(blockNumber * 20 + k)).ToList(), group.ErrorCorrectionCodewordsCount));
					errorCorrectionBlocks.Add(Enumerable.Range(0, group.ErrorCorrectionCodewordsCount).Select(k => (byte)(100 + blockNumber * 20 + k)).ToList());
				}
			}

			var finalData = createFinalData(dataBlocks, errorCorrectionBlocks);

			Assert.Equal(62 + 4 * 18, finalData.Count);
			Assert.Equal(new byte[] { 0, 20, 40, 60, 1, 21, 41, 61 }, finalData.Take(8));
			// After 15 rounds over four blocks only the two long blocks have a 16th data codeword
			Assert.Equal(new byte[] { 14, 34, 54, 74, 55, 75, 100, 120, 140, 160, 101 }, finalData.Skip(56).Take(11));
			Assert.Equal(new byte[] { 117, 137, 157, 177 }, finalData.Skip(130));
		}
	}
}
