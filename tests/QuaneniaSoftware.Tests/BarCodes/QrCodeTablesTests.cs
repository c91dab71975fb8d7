using System;
using System.Linq;
using QuaneniaSoftware.UI.Xaml.Controls.BarCodes;
using QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives;
using Xunit;

namespace QuaneniaSoftware.Tests.BarCodes {

	public class QrCodeTablesTests {

		/// <summary>
		/// The standard's worked example: version 1-M holds one block of 26 codewords, 16 of them data and 10 error correction.
		/// </summary>
		[Fact]
		public void Version1MHoldsOneBlockOf16DataAnd10ErrorCorrectionCodewords() {
			var blocks = QrCodeTables.ErrorCorrectionCharacteristics[new ValueSet<QrVersion, QrErrorCorrectionLevel>(QrVersion.Version1, QrErrorCorrectionLevel.M)];

			var block = Assert.Single(blocks);
			Assert.Equal(1, block.BlocksCount);
			Assert.Equal(16, block.DataCodewordsCount);
			Assert.Equal(10, block.ErrorCorrectionCodewordsCount);
			Assert.Equal(128, QrCodeTables.MaxDataBits[new ValueSet<QrVersion, QrErrorCorrectionLevel?>(QrVersion.Version1, QrErrorCorrectionLevel.M)]);
		}

		/// <summary>
		/// Where the codewords do not divide evenly, the later blocks hold one more data codeword (the standard's block table).
		/// </summary>
		[Theory]
		[InlineData(QrVersion.Version5, QrErrorCorrectionLevel.Q, 2, 15, 2, 16, 18)]
		[InlineData(QrVersion.Version7, QrErrorCorrectionLevel.H, 4, 13, 1, 14, 26)]
		[InlineData(QrVersion.Version40, QrErrorCorrectionLevel.H, 20, 15, 61, 16, 30)]
		public void BlocksSplitIntoTheStandardsGroups(QrVersion version, QrErrorCorrectionLevel level, int shortBlocks, int shortData, int longBlocks, int longData, int errorCorrection) {
			var blocks = QrCodeTables.ErrorCorrectionCharacteristics[new ValueSet<QrVersion, QrErrorCorrectionLevel>(version, level)];

			Assert.Equal(new[] { shortBlocks, longBlocks }, blocks.Select(b => b.BlocksCount));
			Assert.Equal(new[] { shortData, longData }, blocks.Select(b => b.DataCodewordsCount));
			Assert.All(blocks, b => Assert.Equal(errorCorrection, b.ErrorCorrectionCodewordsCount));
		}

		/// <summary>
		/// Character capacities follow from the data bits less the mode and count indicators (the standard's capacity table).
		/// </summary>
		[Theory]
		[InlineData(QrVersion.Version1, QrErrorCorrectionLevel.M, QrEncodingMode.Alphanumeric, 20)]
		[InlineData(QrVersion.Version1, QrErrorCorrectionLevel.M, QrEncodingMode.Numeric, 34)]
		[InlineData(QrVersion.Version10, QrErrorCorrectionLevel.M, QrEncodingMode.Binary, 213)]
		[InlineData(QrVersion.Version40, QrErrorCorrectionLevel.L, QrEncodingMode.Numeric, 7089)]
		[InlineData(QrVersion.Version40, QrErrorCorrectionLevel.H, QrEncodingMode.Kanji, 784)]
		public void CapacitiesMatchTheStandard(QrVersion version, QrErrorCorrectionLevel level, QrEncodingMode mode, int capacity) {
			Assert.Equal(capacity, QrCodeTables.MaxDataCapacities[new ValueSet<QrVersion, QrErrorCorrectionLevel?, QrEncodingMode>(version, level, mode)]);
		}

		/// <summary>
		/// Format information is keyed by the level indicator (M = 00, shifted left by 3) ORed with the mask; the standard's example is M with mask 5.
		/// Version information starts at version 7.
		/// </summary>
		[Fact]
		public void FormatAndVersionInformationCarryTheirBchCodes() {
			Assert.Equal(Convert.ToInt32("100000011001110", 2), QrCodeTables.MetadataEncodings[0 | 5]);
			Assert.Equal(0x07C94, QrCodeTables.VersionInformationEncodings[QrVersion.Version7]);
			Assert.False(QrCodeTables.VersionInformationEncodings.ContainsKey(QrVersion.Version6));
		}

		/// <summary>
		/// The versions are numbered 1-40 in declaration order, and each version's alignment positions end with null padding.
		/// </summary>
		[Fact]
		public void VersionsAndAlignmentPositions() {
			Assert.Equal(Enumerable.Range(1, 40), Enum.GetValues(typeof(QrVersion)).Cast<QrVersion>().Select(v => QrCodeTables.Versions[v]));

			var version7 = Enumerable.Range(0, 7).Select(i => QrCodeTables.AlignmentPatternPositionsTable[QrCodeTables.Versions[QrVersion.Version7] - 1, i]);
			Assert.Equal(new int?[] { 6, 22, 38, null, null, null, null }, version7);
			Assert.Null(QrCodeTables.AlignmentPatternPositionsTable[0, 0]);
		}
	}
}
