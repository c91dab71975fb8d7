using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives {

	/// <summary>
	/// Provides the lookup tables of the QR code standard that <see cref="QrCodeSymbology"/> encodes with.
	/// </summary>
	/// <remarks>
	/// The error correction block counts, the error correction codewords per block and the alignment pattern
	/// positions are the standard's values. The rest is computed from the standard's rules: the codeword count
	/// of each version from its function patterns, the split into blocks, the capacities, and the BCH codes
	/// of the format and version information.
	/// </remarks>
	internal static class QrCodeTables {

		/// <summary>
		/// The characters of the alphanumeric mode, in the order of their values 0-44.
		/// </summary>
		private const string AlphanumericCharacters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";

		/// <summary>
		/// The generator of the (15, 5) BCH code of the format information: x^10+x^8+x^5+x^4+x^2+x+1.
		/// </summary>
		private const int FormatInformationGenerator = 0x537;

		/// <summary>
		/// The pattern the format information is XORed with, so that it is never all zero.
		/// </summary>
		private const int FormatInformationMask = 0x5412;

		/// <summary>
		/// The generator of the (18, 6) BCH code of the version information: x^12+x^11+x^10+x^9+x^8+x^5+x^2+1.
		/// </summary>
		private const int VersionInformationGenerator = 0x1F25;

		/// <summary>
		/// The error correction codewords in each block, per level (L, M, Q, H) and version 1-40.
		/// </summary>
		private static readonly int[,] ErrorCorrectionCodewordsPerBlock = {
			{ 7, 10, 15, 20, 26, 18, 20, 24, 30, 18, 20, 24, 26, 30, 22, 24, 28, 30, 28, 28, 28, 28, 30, 30, 26, 28, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30 },
			{ 10, 16, 26, 18, 24, 16, 18, 22, 22, 26, 30, 22, 22, 24, 24, 28, 28, 26, 26, 26, 26, 28, 28, 28, 28, 28, 28, 28, 28, 28, 28, 28, 28, 28, 28, 28, 28, 28, 28, 28 },
			{ 13, 22, 18, 26, 18, 24, 18, 22, 20, 24, 28, 26, 24, 20, 30, 24, 28, 28, 26, 30, 28, 30, 30, 30, 30, 28, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30 },
			{ 17, 28, 22, 16, 22, 28, 26, 26, 24, 28, 24, 28, 22, 24, 24, 30, 28, 28, 26, 28, 30, 24, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30 }
		};

		/// <summary>
		/// The number of error correction blocks, per level (L, M, Q, H) and version 1-40.
		/// </summary>
		private static readonly int[,] ErrorCorrectionBlocksCount = {
			{ 1, 1, 1, 1, 1, 2, 2, 2, 2, 4, 4, 4, 4, 4, 6, 6, 6, 6, 7, 8, 8, 9, 9, 10, 12, 12, 12, 13, 14, 15, 16, 17, 18, 19, 19, 20, 21, 22, 24, 25 },
			{ 1, 1, 1, 2, 2, 4, 4, 4, 5, 5, 5, 8, 9, 9, 10, 10, 11, 13, 14, 16, 17, 17, 18, 20, 21, 23, 25, 26, 28, 29, 31, 33, 35, 37, 38, 40, 43, 45, 47, 49 },
			{ 1, 1, 2, 2, 4, 4, 6, 6, 8, 8, 8, 10, 12, 16, 12, 17, 16, 18, 21, 20, 23, 23, 25, 27, 29, 34, 34, 35, 38, 40, 43, 45, 48, 51, 53, 56, 59, 62, 65, 68 },
			{ 1, 1, 2, 4, 4, 4, 5, 6, 8, 8, 11, 11, 16, 16, 18, 16, 19, 21, 25, 25, 25, 34, 30, 32, 35, 37, 40, 42, 45, 48, 51, 54, 57, 60, 63, 66, 70, 74, 77, 81 }
		};

		/// <summary>
		/// The row and column coordinates of the alignment pattern centers, per version 1-40.
		/// </summary>
		private static readonly int[][] AlignmentPatternPositions = {
			new int[0],
			new[] { 6, 18 },
			new[] { 6, 22 },
			new[] { 6, 26 },
			new[] { 6, 30 },
			new[] { 6, 34 },
			new[] { 6, 22, 38 },
			new[] { 6, 24, 42 },
			new[] { 6, 26, 46 },
			new[] { 6, 28, 50 },
			new[] { 6, 30, 54 },
			new[] { 6, 32, 58 },
			new[] { 6, 34, 62 },
			new[] { 6, 26, 46, 66 },
			new[] { 6, 26, 48, 70 },
			new[] { 6, 26, 50, 74 },
			new[] { 6, 30, 54, 78 },
			new[] { 6, 30, 56, 82 },
			new[] { 6, 30, 58, 86 },
			new[] { 6, 34, 62, 90 },
			new[] { 6, 28, 50, 72, 94 },
			new[] { 6, 26, 50, 74, 98 },
			new[] { 6, 30, 54, 78, 102 },
			new[] { 6, 28, 54, 80, 106 },
			new[] { 6, 32, 58, 84, 110 },
			new[] { 6, 30, 58, 86, 114 },
			new[] { 6, 34, 62, 90, 118 },
			new[] { 6, 26, 50, 74, 98, 122 },
			new[] { 6, 30, 54, 78, 102, 126 },
			new[] { 6, 26, 52, 78, 104, 130 },
			new[] { 6, 30, 56, 82, 108, 134 },
			new[] { 6, 34, 60, 86, 112, 138 },
			new[] { 6, 30, 58, 86, 114, 142 },
			new[] { 6, 34, 62, 90, 118, 146 },
			new[] { 6, 30, 54, 78, 102, 126, 150 },
			new[] { 6, 24, 50, 76, 102, 128, 154 },
			new[] { 6, 28, 54, 80, 106, 132, 158 },
			new[] { 6, 32, 58, 84, 110, 136, 162 },
			new[] { 6, 26, 54, 82, 110, 138, 166 },
			new[] { 6, 30, 58, 86, 114, 142, 170 }
		};

		/// <summary>
		/// The version number (1-40) of each version.
		/// </summary>
		public static readonly Dictionary<QrVersion, int> Versions = QrCodeTables.CreateVersions();

		/// <summary>
		/// The alignment pattern center coordinates per version index, padded with <see langword="null"/>.
		/// </summary>
		public static readonly int?[,] AlignmentPatternPositionsTable = QrCodeTables.CreateAlignmentPatternPositionsTable();

		/// <summary>
		/// The value of each character of the alphanumeric mode.
		/// </summary>
		public static readonly Dictionary<char, uint> AlphanumericEncodings = QrCodeTables.CreateAlphanumericEncodings();

		/// <summary>
		/// The error correction block groups per version and level.
		/// </summary>
		public static readonly Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel>, List<QrErrorCorrectionCharacteristics>> ErrorCorrectionCharacteristics = QrCodeTables.CreateErrorCorrectionCharacteristics();

		/// <summary>
		/// The number of data bits per version and level.
		/// </summary>
		public static readonly Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel?>, int> MaxDataBits = QrCodeTables.CreateMaxDataBits();

		/// <summary>
		/// The number of characters that fit per version, level and encoding mode.
		/// </summary>
		public static readonly Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel?, QrEncodingMode>, int> MaxDataCapacities = QrCodeTables.CreateMaxDataCapacities();

		/// <summary>
		/// The 15-bit format information, keyed by the level's 2-bit indicator (shifted left by 3) ORed with the mask index.
		/// </summary>
		public static readonly Dictionary<int, int> MetadataEncodings = QrCodeTables.CreateMetadataEncodings();

		/// <summary>
		/// The 18-bit version information of versions 7-40.
		/// </summary>
		public static readonly Dictionary<QrVersion, int> VersionInformationEncodings = QrCodeTables.CreateVersionInformationEncodings();

		/// <summary>
		/// Returns the remainder of the specified value, shifted left by the generator's degree, divided by the generator over GF(2).
		/// </summary>
		/// <param name="value">The value to encode.</param>
		/// <param name="generator">The generator polynomial in binary notation.</param>
		/// <param name="degree">The degree of the generator.</param>
		/// <returns>The value followed by its BCH error correction bits.</returns>
		private static int AppendBchCode(int value, int generator, int degree) {
			int remainder = value << degree;
			for (int bit = 31 - degree; bit >= 0; bit--) {
				if ((remainder & (1 << (bit + degree))) != 0)
					remainder ^= generator << bit;
			}
			return (value << degree) | remainder;
		}

		private static int?[,] CreateAlignmentPatternPositionsTable() {
			int?[,] table = new int?[40, 7];
			for (int versionIndex = 0; versionIndex < QrCodeTables.AlignmentPatternPositions.Length; versionIndex++) {
				int[] positions = QrCodeTables.AlignmentPatternPositions[versionIndex];
				for (int i = 0; i < positions.Length; i++)
					table[versionIndex, i] = positions[i];
			}
			return table;
		}

		private static Dictionary<char, uint> CreateAlphanumericEncodings() {
			Dictionary<char, uint> encodings = new Dictionary<char, uint>();
			for (int i = 0; i < QrCodeTables.AlphanumericCharacters.Length; i++)
				encodings.Add(QrCodeTables.AlphanumericCharacters[i], (uint)i);
			return encodings;
		}

		private static Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel>, List<QrErrorCorrectionCharacteristics>> CreateErrorCorrectionCharacteristics() {
			Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel>, List<QrErrorCorrectionCharacteristics>> characteristics = new Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel>, List<QrErrorCorrectionCharacteristics>>();
			foreach (QrVersion version in QrCodeTables.Versions.Keys) {
				int totalCodewordsCount = QrCodeTables.GetTotalCodewordsCount(version);
				foreach (QrErrorCorrectionLevel level in Enum.GetValues(typeof(QrErrorCorrectionLevel))) {
					int blocksCount = QrCodeTables.ErrorCorrectionBlocksCount[(int)level, (int)version];
					int errorCorrectionCodewordsCount = QrCodeTables.ErrorCorrectionCodewordsPerBlock[(int)level, (int)version];

					// The codewords are shared out evenly; where they do not divide, the last blocks hold one more
					// data codeword than the first ones.
					int shortBlockLength = totalCodewordsCount / blocksCount;
					int longBlocksCount = totalCodewordsCount % blocksCount;
					List<QrErrorCorrectionCharacteristics> blocks = new List<QrErrorCorrectionCharacteristics>();
					blocks.Add(new QrErrorCorrectionCharacteristics(blocksCount - longBlocksCount, shortBlockLength, shortBlockLength - errorCorrectionCodewordsCount));
					if (longBlocksCount > 0)
						blocks.Add(new QrErrorCorrectionCharacteristics(longBlocksCount, shortBlockLength + 1, shortBlockLength + 1 - errorCorrectionCodewordsCount));

					characteristics.Add(new ValueSet<QrVersion, QrErrorCorrectionLevel>(version, level), blocks);
				}
			}
			return characteristics;
		}

		private static Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel?>, int> CreateMaxDataBits() {
			Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel?>, int> maxDataBits = new Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel?>, int>();
			foreach (KeyValuePair<ValueSet<QrVersion, QrErrorCorrectionLevel>, List<QrErrorCorrectionCharacteristics>> entry in QrCodeTables.ErrorCorrectionCharacteristics) {
				int dataCodewordsCount = 0;
				foreach (QrErrorCorrectionCharacteristics blocks in entry.Value)
					dataCodewordsCount += blocks.BlocksCount * blocks.DataCodewordsCount;
				maxDataBits.Add(new ValueSet<QrVersion, QrErrorCorrectionLevel?>(entry.Key.Item1, entry.Key.Item2), dataCodewordsCount * 8);
			}
			return maxDataBits;
		}

		private static Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel?, QrEncodingMode>, int> CreateMaxDataCapacities() {
			Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel?, QrEncodingMode>, int> capacities = new Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel?, QrEncodingMode>, int>();
			foreach (KeyValuePair<ValueSet<QrVersion, QrErrorCorrectionLevel?>, int> entry in QrCodeTables.MaxDataBits) {
				QrVersion version = entry.Key.Item1;
				foreach (QrEncodingMode mode in Enum.GetValues(typeof(QrEncodingMode))) {
					// The 4-bit mode indicator and the character count indicator come before the characters
					int bits = entry.Value - 4 - QrCodeSymbology.GetCharacterCountIndicatorBitLength(version, mode);
					int capacity;
					switch (mode) {
						case QrEncodingMode.Numeric:
							// Three digits take 10 bits, a final two 7 bits and a final one 4 bits
							capacity = (bits / 10) * 3 + ((bits % 10) >= 7 ? 2 : ((bits % 10) >= 4 ? 1 : 0));
							break;
						case QrEncodingMode.Alphanumeric:
							// Two characters take 11 bits and a final one 6 bits
							capacity = (bits / 11) * 2 + ((bits % 11) >= 6 ? 1 : 0);
							break;
						case QrEncodingMode.Binary:
							capacity = bits / 8;
							break;
						default:
							capacity = bits / 13;
							break;
					}
					capacities.Add(new ValueSet<QrVersion, QrErrorCorrectionLevel?, QrEncodingMode>(version, entry.Key.Item2, mode), capacity);
				}
			}
			return capacities;
		}

		private static Dictionary<int, int> CreateMetadataEncodings() {
			Dictionary<int, int> encodings = new Dictionary<int, int>();
			for (int formatData = 0; formatData < 32; formatData++)
				encodings.Add(formatData, QrCodeTables.AppendBchCode(formatData, QrCodeTables.FormatInformationGenerator, 10) ^ QrCodeTables.FormatInformationMask);
			return encodings;
		}

		private static Dictionary<QrVersion, int> CreateVersionInformationEncodings() {
			Dictionary<QrVersion, int> encodings = new Dictionary<QrVersion, int>();
			foreach (KeyValuePair<QrVersion, int> entry in QrCodeTables.Versions) {
				// Only versions 7 and up carry version information
				if (entry.Value >= 7)
					encodings.Add(entry.Key, QrCodeTables.AppendBchCode(entry.Value, QrCodeTables.VersionInformationGenerator, 12));
			}
			return encodings;
		}

		private static Dictionary<QrVersion, int> CreateVersions() {
			Dictionary<QrVersion, int> versions = new Dictionary<QrVersion, int>();
			foreach (QrVersion version in Enum.GetValues(typeof(QrVersion)))
				versions.Add(version, (int)version + 1);
			return versions;
		}

		/// <summary>
		/// Gets the number of codewords that fit in the symbol of the specified version.
		/// </summary>
		/// <param name="version">The version.</param>
		/// <returns>The number of data and error correction codewords.</returns>
		private static int GetTotalCodewordsCount(QrVersion version) {
			int versionNumber = (int)version + 1;
			int size = 17 + 4 * versionNumber;

			// The three finder patterns with their separators (8x8 each), the two timing patterns between them,
			// and the two copies of the format information with the dark module
			int functionModulesCount = 3 * 64 + 2 * (size - 16) + 31;

			// Alignment patterns stand at every crossing of the positions but the three finder corners; those on
			// row or column 6 share five modules with a timing pattern.
			int positionsCount = QrCodeTables.AlignmentPatternPositions[(int)version].Length;
			if (positionsCount > 0)
				functionModulesCount += 25 * (positionsCount * positionsCount - 3) - 5 * 2 * (positionsCount - 2);

			// The two 6x3 blocks of version information
			if (versionNumber >= 7)
				functionModulesCount += 36;

			// Modules left over after the last whole codeword are remainder bits
			return (size * size - functionModulesCount) / 8;
		}
	}
}
