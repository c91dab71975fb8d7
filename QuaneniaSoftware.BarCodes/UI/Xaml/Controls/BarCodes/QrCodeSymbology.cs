namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;
  using System.Linq;
  using System.Text;
  using Windows.ApplicationModel;
  using Windows.ApplicationModel.Resources;
  using Windows.UI;
  using Windows.UI.Xaml;
  using QuaneniaSoftware.UI.Xaml.Controls;
  using QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives;

  /// <summary>
  /// Represents a symbol that is encoded within a QR code barcode.
  /// </summary>
  public partial class QrCodeSymbology : Grid2DBarCodeSymbology {
    private const int AlignmentPatternSize = 5;
    private const int AlignmentPatternCenterOffset = 2;
    private const int FinderPatternCenterOffset = 3;
    private const int FinderPatternSize = 7;
    private const int QuietZoneThicknessMultiplier = 4;
    private const int SeparatorThickness = 1;
    private const int VersionStepSize = 4;
    /// <summary>
    /// 285 is the field polynomial x^8+x^4+x^3+x^2+1 used for QR Reed-Solomon arithmetic.
    /// </summary>
    private static readonly Galois256PrimePolynomial QrCodePrimePolynomial = new Galois256PrimePolynomial(285);
    private static List<Galois256Polynomial> generatorPolynomials;
    private static object generatorPolynomialsLock = new object();
    private static Encoding shiftJisEncoding;

    /// <summary>
    /// Identifies the <see cref="QrCodeSymbology.AllowLowercase"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty AllowLowercaseProperty = DependencyProperty.Register("AllowLowercase", typeof(bool), typeof(QrCodeSymbology), new PropertyMetadata(false, QrCodeSymbology.OnAllowLowercasePropertyValueChanged));

    /// <summary>
    /// Identifies the <see cref="QrCodeSymbology.EncodingMode"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty EncodingModeProperty = DependencyProperty.Register("EncodingMode", typeof(QrEncodingMode?), typeof(QrCodeSymbology), new PropertyMetadata(null, QrCodeSymbology.OnEncodingModePropertyValueChanged));

    /// <summary>
    /// Identifies the <see cref="QrCodeSymbology.ErrorCorrectionLevel"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty ErrorCorrectionLevelProperty = DependencyProperty.Register("ErrorCorrectionLevel", typeof(QrErrorCorrectionLevel), typeof(QrCodeSymbology), new PropertyMetadata(QrErrorCorrectionLevel.L, QrCodeSymbology.OnErrorCorrectionLevelPropertyValueChanged));

    /// <summary>
    /// Identifies the <see cref="QrCodeSymbology.MaskIndex"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty MaskIndexProperty = DependencyProperty.Register("MaskIndex", typeof(int?), typeof(QrCodeSymbology), new PropertyMetadata(null, QrCodeSymbology.OnMaskIndexPropertyValueChanged));

    /// <summary>
    /// Identifies the <see cref="QrCodeSymbology.Version"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty VersionProperty = DependencyProperty.Register("Version", typeof(QrVersion?), typeof(QrCodeSymbology), new PropertyMetadata(null, QrCodeSymbology.OnVersionPropertyValueChanged));

    [SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "Member")]
    private static int?[,] AlignmentPatternPositionsTable = QrCodeTables.AlignmentPatternPositionsTable;
    private static Dictionary<char, uint> AlphanumericEncodings = QrCodeTables.AlphanumericEncodings;
    private static Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel>, List<QrErrorCorrectionCharacteristics>> ErrorCorrectionCharacteristics = QrCodeTables.ErrorCorrectionCharacteristics;
    private static Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel?>, int> MaxDataBits = QrCodeTables.MaxDataBits;
    private static Dictionary<ValueSet<QrVersion, QrErrorCorrectionLevel?, QrEncodingMode>, int> MaxDataCapacities = QrCodeTables.MaxDataCapacities;

    /// <summary>
    /// Encodings to use to place metadata at certain coordinates
    /// </summary>
    private static Dictionary<int, int> MetadataEncodings = QrCodeTables.MetadataEncodings;
    private static Dictionary<QrVersion, int> VersionInformationEncodings = QrCodeTables.VersionInformationEncodings;
    private static Dictionary<QrVersion, int> Versions = QrCodeTables.Versions;

    /// <summary>
    /// Adds an alignment pattern to the data at the coordinates.
    /// </summary>
    /// <param name="data">The data to modify.</param>
    /// <param name="x">The x-coordinate of the alignment pattern.</param>
    /// <param name="y">The y-coordinate of the alignment pattern.</param>
    [SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "0#")]
    private static void AddAlignmentPattern(bool[,] data, int x, int y) {
      for (int alignmentY = 0; alignmentY < QrCodeSymbology.AlignmentPatternSize; alignmentY++) {
        for (int alignmentX = 0; alignmentX < QrCodeSymbology.AlignmentPatternSize; alignmentX++) {
          bool isColoredDark = false;
          switch (alignmentX) {
            case 0:
            case QrCodeSymbology.AlignmentPatternSize - 1:
              isColoredDark = true;
              break;
            default:
              switch (alignmentY) {
                case 0:
                case QrCodeSymbology.AlignmentPatternSize - 1:
                  isColoredDark = true;
                  break;
                default:
                  // The alignment pattern is a 5x5 dark ring with a single dark center, leaving a
                  // light ring between them.
                  if ((alignmentX == QrCodeSymbology.AlignmentPatternCenterOffset) && (alignmentY == QrCodeSymbology.AlignmentPatternCenterOffset))
                    isColoredDark = true;
                  break;
              }
              break;
          }

          // The caller must leave room for the 5x5 pattern from (x, y), or the index throws.
          data[alignmentX + x, alignmentY + y] = isColoredDark;
        }
      }
    }

    /// <summary>
    /// Adds a finder pattern to the data at the coordinates.
    /// </summary>
    /// <param name="data">The data to modify.</param>
    /// <param name="x">The x-coordinate of the finder pattern.</param>
    /// <param name="y">The y-coordinate of the finder pattern.</param>
    [SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "0#")]
    private static void AddFinderPattern(bool[,] data, int x, int y) {
      for (int finderY = 0; finderY < QrCodeSymbology.FinderPatternSize; finderY++) {
        for (int finderX = 0; finderX < QrCodeSymbology.FinderPatternSize; finderX++) {
          bool isColoredDark = false;
          switch (finderX) {
            case 0:
            case QrCodeSymbology.FinderPatternSize - 1:
              isColoredDark = true;
              break;
            default:
              switch (finderY) {
                case 0:
                case QrCodeSymbology.FinderPatternSize - 1:
                  isColoredDark = true;
                  break;
                default:
                  // The finder pattern is a 7x7 dark ring, a light ring, and a dark 3x3 center
                  // within one module of offset 3.
                  if ((Math.Abs(finderX - QrCodeSymbology.FinderPatternCenterOffset) <= 1) && (Math.Abs(finderY - QrCodeSymbology.FinderPatternCenterOffset) <= 1))
                    isColoredDark = true;
                  break;
              }
              break;
          }

          // The caller must leave room for the 7x7 pattern from (x, y).
          data[finderX + x, finderY + y] = isColoredDark;
        }
      }
    }

    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "0#")]
    private static int CalculateMaskPenalty(bool[,] data) {
      int dataSize = data.GetLength(0);
      // The penalty needs a square matrix because rows and columns are read with swapped indexes.
      if (dataSize != data.GetLength(1))
        throw new ArgumentException("Data must be a square matrix.", "data");

      // In each row, a group of five or more same-colored modules adds 3 to the score.  Then, for each
      //   subsequent same-colored module, add 1
      int penalty1 = 0;

      // For each 2x2 block within the pattern having the same color, add 3
      int penalty2 = 0;

      // Consider the pattern of the module, in each row and column, looking for occurrences of the sequence
      //   of dark, light, dark, dark, dark, light, dark with four light modules on either side; this last
      //   case occurs at the edge of the symbol, where four light modules on either side is the natural
      //   extension of this pattern.
      int penalty3 = 0;

      // The larger of the ratios of dark modules to total modules, calculated as a percentage, must
      //   be rounded down to the nearest multiple of 5.  Therefore, calculate the difference between
      //   the rational percentage and 50.  Divide by 5 and use smallest integral value.  Multiple
      //   this value by 10.
      int penalty4 = 0;
      int darkModuleCount = 0;
      for (int y = 0; y < dataSize; y++) {
        int runLengthX = 0;
        int runLengthY = 0;
        bool? lastX = null;
        bool? lastY = null;
        for (int x = 0; x < dataSize; x++) {
          // Reading [y,x] and [x,y] scans row y and column y in the same pass. This only works
          // because the matrix is square.
          bool moduleX = data[y, x];
          bool moduleY = data[x, y];

          // The first module in a run starts at 1. A run of 5 adds 3, and each module after that
          // adds 1. Example: a run of 7 adds 5.
          if (moduleX == lastX) {
            runLengthX++;
            if (runLengthX == 5)
              penalty1 += 3;
            else if (runLengthX > 5)
              penalty1++;
          }
          else {
            runLengthX = 1;
            lastX = moduleX;
          }

          if (moduleY == lastY) {
            runLengthY++;
            if (runLengthY == 5)
              penalty1 += 3;
            else if (runLengthY > 5)
              penalty1++;
          }
          else {
            runLengthY = 1;
            lastY = moduleY;
          }

          // The last row and column are skipped because the 2x2 block would run past the edge.
          if ((y < (dataSize - 1)) && (x < (dataSize - 1))) {
            if ((moduleX == data[y, x + 1]) &&
                (moduleX == data[y + 1, x]) &&
                (moduleX == data[y + 1, x + 1])) {
              penalty2 += 3;
            }
          }

          // This looks for the 1:1:3:1:1 dark/light pattern down the column. It counts only when
          // four light modules sit above it or below it. The bounds checks keep all indexes inside
          // the matrix.
          if (((y + 6 < dataSize) && (y >= 4) && !data[y - 4, x] && !data[y - 3, x] && !data[y - 2, x] && !data[y - 1, x]) ||
            (((y + 10) < dataSize) && !data[y + 7, x] && !data[y + 8, x] && !data[y + 9, x] && !data[y + 10, x])) {
            if ((data[y, x]) &&
                (!(data[y + 1, x])) &&
                (data[y + 2, x]) &&
                (data[y + 3, x]) &&
                (data[y + 4, x]) &&
                (!(data[y + 5, x])) &&
                (data[y + 6, x])) {
              penalty3 += 40;
            }
          }
          // This is the same pattern check along the row.
          if (((x + 6 < dataSize) && (x >= 4) && !data[y, x - 4] && !data[y, x - 3] && !data[y, x - 2] && !data[y, x - 1]) ||
            (((x + 10) < dataSize) && !data[y, x + 7] && !data[y, x + 8] && !data[y, x + 9] && !data[y, x + 10])) {
            if ((data[y, x]) &&
                (!(data[y, x + 1])) &&
                (data[y, x + 2]) &&
                (data[y, x + 3]) &&
                (data[y, x + 4]) &&
                (!(data[y, x + 5])) &&
                (data[y, x + 6])) {
              penalty3 += 40;
            }
          }

          // Each module is counted once, through the row read, so the dark total is not doubled.
          if (moduleX)
            darkModuleCount++;
        }
      }
      double darkPercent = ((double)darkModuleCount / (dataSize * dataSize)) * 100;
      // The integer cast truncates toward zero, and Abs makes the result symmetric. Example: 43%
      // dark gives (50-43)/5 = 1.4, truncated to 1, for a penalty of 10.
      int ratio = Math.Abs((int)((50 - darkPercent) / 5));
      penalty4 += 10 * ratio;

      return penalty1 + penalty2 + penalty3 + penalty4;
    }

    /// <summary>
    /// Converts the specified bit stream to an array of codewords.
    /// </summary>
    /// <param name="encodedData">The encoded data.</param>
    private static List<byte> ConvertBitStreamToCodewords(List<ValueSet<uint, int>> encodedData) {
      List<byte> codewords = new List<byte>();  // Version40, Error Correction H capacity in bytes is 1,272; max version 40 capacity in bytes is 2,956

      byte currentByte = 0;
      int byteBitOffset = 0;
      foreach (ValueSet<uint, int> encodedValue in encodedData) {
        uint value = encodedValue.Item1;
        int bitLength = encodedValue.Item2;
        for (int i = 0; i < bitLength; i++) {
          // Bits are taken most-significant first. Example: value 5 with length 4 emits 0,1,0,1.
          bool isBitOn = ((value & (1 << (bitLength - i - 1))) != 0);
          // This fills each byte from bit 7 downward, so the stream is big-endian within each
          // codeword.
          currentByte |= (byte)((isBitOn ? 1 : 0) << (7 - byteBitOffset));
          byteBitOffset++;
          if (byteBitOffset > 7) {
            byteBitOffset = 0;
            codewords.Add(currentByte);
            currentByte = 0;
          }
        }
      }

      // A partial final byte is kept, and its unused low bits stay zero.
      if (byteBitOffset > 0)
        codewords.Add(currentByte);

      return codewords;
    }

    private static byte[] ConvertToShiftJISBytes(string value) {
      try {
        if (shiftJisEncoding == null) {
          // Shift_JIS comes from the code page provider, which must be registered before the
          // first look-up.
          Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
          shiftJisEncoding = Encoding.GetEncoding("Shift_JIS");
        }

        // GetEncoding throws ArgumentException when Shift_JIS is not available. In that case the
        // method returns null, and callers treat it as not Kanji.
        return shiftJisEncoding.GetBytes(value);
      }
      catch (ArgumentException) { }
      return null;
    }

    private static byte[] GetBinaryBytes(string value) {
      if (value.All(c => c <= 0xFF)) {
        byte[] bytes = new byte[value.Length];
        for (int i = 0; i < value.Length; i++)
          bytes[i] = (byte)value[i];
        return bytes;
      }
      return Encoding.UTF8.GetBytes(value);
    }

    /// <summary>
    /// Creates the data blocks.
    /// </summary>
    /// <param name="codewords">The codewords.</param>
    /// <param name="errorCorrectionLevel">The error correction level.</param>
    /// <param name="version">The version.</param>
    private static List<ValueSet<List<byte>, int>> CreateDataBlocks(List<byte> codewords, QrErrorCorrectionLevel errorCorrectionLevel, QrVersion version) {
      // The class appears to preserve the QR physical data block encoding sequence
      List<ValueSet<List<byte>, int>> dataBlocksWithErrorCorrectionSizeInfo = new List<ValueSet<List<byte>, int>>();
      ValueSet<QrVersion, QrErrorCorrectionLevel> errorCorrectionKey = new ValueSet<QrVersion, QrErrorCorrectionLevel>(version, errorCorrectionLevel);
      // The (version, level) pair must exist in the table, or the lookup throws.
      List<QrErrorCorrectionCharacteristics> errorCorrectionCharacteristics = ErrorCorrectionCharacteristics[errorCorrectionKey];
      int dataByteOffset = 0;
      foreach (QrErrorCorrectionCharacteristics errorCorrectionCharacteristic in errorCorrectionCharacteristics) {
        int dataCodewordsCount = errorCorrectionCharacteristic.DataCodewordsCount;
        // Blocks take consecutive slices of the codeword list in table order. The list must hold
        // at least the sum of all block sizes, or indexing throws.
        for (int j = 0; j < errorCorrectionCharacteristic.BlocksCount; j++) {
          List<byte> dataForBlock = new List<byte>(dataCodewordsCount);
          for (int k = dataByteOffset; k < (dataByteOffset + dataCodewordsCount); k++)
            dataForBlock.Add(codewords[k]);
          dataBlocksWithErrorCorrectionSizeInfo.Add(new ValueSet<List<byte>, int>(dataForBlock, errorCorrectionCharacteristic.ErrorCorrectionCodewordsCount));
          dataByteOffset += dataCodewordsCount;
        }
      }

      return dataBlocksWithErrorCorrectionSizeInfo;
    }

    private static List<List<byte>> CreateErrorCorrectionBlocks(List<ValueSet<List<byte>, int>> dataBlocks) {
      List<List<byte>> errorCorrectionBlocks = new List<List<byte>>();
      foreach (ValueSet<List<byte>, int> dataBlockInfo in dataBlocks) {
        int dataBlockErrorCorrectionSize = dataBlockInfo.Item2;
        List<byte> dataBlock = dataBlockInfo.Item1;
        List<byte> errorCorrections = new List<byte>();

        Galois256Polynomial generatorPolynomial = GetGeneratorPolynomial(dataBlockErrorCorrectionSize);
        // The data is shifted up by the error correction degree, and the remainder modulo the
        // generator gives the error correction codewords.
        Galois256Polynomial dataPolynomial = new Galois256Polynomial(QrCodePrimePolynomial, dataBlock).MultiplyByMonomial(dataBlockErrorCorrectionSize, 1);
        Galois256Polynomial errorCorrectionPolynomial = dataPolynomial % generatorPolynomial;

        // Prepend with zeros as needed
        for (int i = 0; i < dataBlockErrorCorrectionSize - errorCorrectionPolynomial.Coefficients.Length; i++)
          errorCorrections.Add(0);

        // Append error correction coefficients
        foreach (int coefficient in errorCorrectionPolynomial.Coefficients)
          errorCorrections.Add((byte)coefficient);

        errorCorrectionBlocks.Add(errorCorrections);
      }

      return errorCorrectionBlocks;
    }

    private static List<byte> CreateFinalData(List<ValueSet<List<byte>, int>> dataBlocks, List<List<byte>> errorCorrectionBlocks) {
      List<byte> finalData = new List<byte>();

      // Data is interleaved column by column across blocks. Shorter blocks are skipped once they
      // run out, so blocks of unequal length still interleave correctly.
      int i = 0;
      bool hasValues = true;
      while (hasValues) {
        hasValues = false;
        foreach (ValueSet<List<byte>, int> dataBlockInfo in dataBlocks) {
          List<byte> dataBlock = dataBlockInfo.Item1;
          if (dataBlock.Count > i) {
            finalData.Add(dataBlock[i]);
            hasValues = true;
          }
        }
        i++;
      }

      // All error correction codewords follow all data codewords, interleaved the same way.
      i = 0;
      hasValues = true;
      while (hasValues) {
        hasValues = false;
        foreach (List<byte> errorCorrectionBlock in errorCorrectionBlocks) {
          if (errorCorrectionBlock.Count > i) {
            finalData.Add(errorCorrectionBlock[i]);
            hasValues = true;
          }
        }
        i++;
      }

      return finalData;
    }

    /// <summary>
    /// Encodes the data.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="encodingMode">The encoding mode.</param>
    /// <param name="errorCorrectionLevel">The error correction level.</param>
    /// <param name="version">The version.</param>
    private static List<ValueSet<uint, int>> EncodeData(string value, QrEncodingMode encodingMode, QrErrorCorrectionLevel errorCorrectionLevel, QrVersion version) {
      List<ValueSet<uint, int>> encodedData = new List<ValueSet<uint, int>>();
      byte[] dataBytesWithErrorCorrectionBytes;

      // Append mode info
      encodedData.Add(new ValueSet<uint, int>(1U << (int)encodingMode, 4));

      // Append length info
      encodedData.Add(new ValueSet<uint, int>((uint)((encodingMode == QrEncodingMode.Binary) ? QrCodeSymbology.GetBinaryBytes(value).Length : value.Length), QrCodeSymbology.GetCharacterCountIndicatorBitLength(version, encodingMode)));

      // Append the encoded data
      int bitLength = 0;
      switch (encodingMode) {
        case QrEncodingMode.Numeric:
          for (int i = 0; i < value.Length; i += 3) {
            string chunk;
            if ((i + 2) < value.Length)
              chunk = value.Substring(i, 3);
            else if ((i + 1) < value.Length)
              chunk = value.Substring(i, 2);
            else
              chunk = value.Substring(i, 1);

            // The chunk must be all digits, or Parse throws. Numeric mode is therefore only safe
            // for digit-only input.
            uint chunkValue = uint.Parse(chunk, CultureInfo.InvariantCulture);

            // Three digits take 10 bits, two take 7, and one takes 4. Example: "12345" becomes 123
            // in 10 bits, then 45 in 7 bits.
            int chunkBitLength = (chunk.Length * 3) + 1;

            encodedData.Add(new ValueSet<uint, int>(chunkValue, chunkBitLength));
            bitLength += chunkBitLength;
          }
          break;
        case QrEncodingMode.Alphanumeric:
          for (int i = 0; i < value.Length; i += 2) {
            if ((i + 1) < value.Length) {
              // Two characters are combined as first * 45 + second in 11 bits. Example: codes 10
              // and 20 give 470. An odd trailing character uses 6 bits. A character missing from
              // AlphanumericEncodings throws.
              uint pairValue = (AlphanumericEncodings[value[i]] * 45) + AlphanumericEncodings[value[i + 1]];
              encodedData.Add(new ValueSet<uint, int>(pairValue, 11));
              bitLength += 11;
            }
            else {
              uint pairValue = AlphanumericEncodings[value[i]];
              encodedData.Add(new ValueSet<uint, int>(pairValue, 6));
              bitLength += 6;
            }
          }
          break;
        case QrEncodingMode.Binary:
          foreach (byte b in QrCodeSymbology.GetBinaryBytes(value)) {
            // Text with only characters up to U+00FF is written one byte per character; other
            // text is written as UTF-8 bytes.
            encodedData.Add(new ValueSet<uint, int>(b, 8));
            bitLength += 8;
          }
          break;
        case QrEncodingMode.Kanji:
          foreach (char c in value) {
            dataBytesWithErrorCorrectionBytes = ConvertToShiftJISBytes(c.ToString());

            int pairValue = 0;
            // A character that does not become exactly two Shift_JIS bytes is written as 13 zero
            // bits.
            if ((dataBytesWithErrorCorrectionBytes != null) && (dataBytesWithErrorCorrectionBytes.Length == 2)) {
              // The two Shift_JIS bytes are packed into one 13-bit value. Example: 0x935F minus
              // 0x8140 gives 0x121F, and 0x12 * 0xC0 + 0x1F = 3487. The largest result fits well
              // below 8191.
              pairValue = ((dataBytesWithErrorCorrectionBytes[0] << 8) | dataBytesWithErrorCorrectionBytes[1]);
              if ((pairValue >= 0x8140) && (pairValue <= 0x9FFC)) {
                pairValue -= 0x8140;
                pairValue = (pairValue >> 8) * 0xC0 + (pairValue & 0xFF);
              }
              else {
                // Values outside 0x8140..0x9FFC are offset from 0xC140 with the same base-0xC0
                // folding.
                pairValue -= 0xC140;
                pairValue = (pairValue >> 8) * 0xC0 + (pairValue & 0xFF);
              }
            }
            encodedData.Add(new ValueSet<uint, int>((uint)pairValue, 13));
            bitLength += 13;
          }
          break;
      }

      int maxBitLength = QrCodeSymbology.MaxDataBits[new ValueSet<QrVersion, QrErrorCorrectionLevel?>(version, errorCorrectionLevel)];
      // This adds up to four single zero bits after the data, but stops once the bit count reaches
      // the capacity. The mode and count bits are not part of bitLength, so the capacity check
      // counts only the data bits.
      for (int i = 0; (i < QrCodeSymbology.VersionStepSize) && ((bitLength + i) < maxBitLength); i++)
        encodedData.Add(new ValueSet<uint, int>(0, 1));

      return encodedData;
    }

    /// <summary>
    /// Generates the data module mask for the specified pattern reference and coordinates.
    /// </summary>
    /// <param name="patternReference">The pattern reference.</param>
    /// <param name="x">The x-coordinate.</param>
    /// <param name="y">The y-coordinate.</param>
    private static bool GenerateModuleMask(int patternReference, int x, int y) {
      // Only indexes 0 through 7 are valid. Any other index throws.
      switch (patternReference) {
        case 0: return (x + y) % 2 == 0;
        case 1: return y % 2 == 0;
        case 2: return x % 3 == 0;
        case 3: return (x + y) % 3 == 0;
        // Integer division groups rows in pairs and columns in threes.
        case 4: return (y / 2 + x / 3) % 2 == 0;
        case 5: return ((x * y) % 2 + (x * y) % 3) == 0;
        case 6: return (((x * y) % 2 + (x * y) % 3) % 2 == 0);
        case 7: return (((x + y) % 2 + (x * y) % 3) % 2 == 0);
        default: throw new NotImplementedException("Invalid pattern reference specified");
      }
    }

    /// <summary>
    /// Gets the amount of bits in the character count indicator based on the specified mode.
    /// </summary>
    /// <param name="version">The version.</param>
    /// <param name="mode">The encoding mode.</param>
    internal static int GetCharacterCountIndicatorBitLength(QrVersion version, QrEncodingMode mode) {
      switch (mode) {
        case QrEncodingMode.Numeric:
          // The three arguments are the bit counts for versions 1-9, 10-26 and 27-40.
          return QrCodeSymbology.GetVersionBracketValue(version, 10, 12, 14);

        case QrEncodingMode.Alphanumeric:
          return QrCodeSymbology.GetVersionBracketValue(version, 9, 11, 13);

        case QrEncodingMode.Binary:
          return QrCodeSymbology.GetVersionBracketValue(version, 8, 16, 16);

        case QrEncodingMode.Kanji:
          return QrCodeSymbology.GetVersionBracketValue(version, 8, 10, 12);

      }
      // An unlisted mode gives a zero-length count field.
      return 0;
    }

    /// <summary>
    /// Gets the specified generator polynomial.
    /// </summary>
    private static Galois256Polynomial GetGeneratorPolynomial(int degree) {
      // This uses double-checked locking, so concurrent callers create the list only once. The
      // index in the list equals the polynomial degree.
      if (generatorPolynomials == null) {
        lock (generatorPolynomialsLock) {
          if (generatorPolynomials == null) {
            generatorPolynomials = new List<Galois256Polynomial>();
            generatorPolynomials.Add(new Galois256Polynomial(QrCodePrimePolynomial, new int[] { 1 }));
          }
        }
      }

      if (degree >= generatorPolynomials.Count) {
        lock (generatorPolynomialsLock) {
          if (degree >= generatorPolynomials.Count) {
            Galois256Polynomial newPoly;
            Galois256Polynomial lastPoly = generatorPolynomials[generatorPolynomials.Count - 1];
            // Each step multiplies by (x + α^(d-1)), extending the cached product from the current
            // length up to the requested degree. Example: degree 2 is (x+α^0)(x+α^1).
            for (int d = generatorPolynomials.Count; d <= degree; d++) {
              newPoly = lastPoly * new Galois256Polynomial(QrCodePrimePolynomial,
                new int[] { 1, QrCodePrimePolynomial.GetCoefficient(d - 1) });
              generatorPolynomials.Add(newPoly);
              lastPoly = newPoly;
            }
          }
        }
      }
      return generatorPolynomials[degree];
    }

    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    private static QrEncodingMode GetOptimalEncodingMode(string value) {
      QrEncodingMode? encodingMode = null;
      byte[] dataBytesWithErrorCorrectionBytes;
      
      bool isContainingBinaryData = false;
      foreach (char c in value) {
        // A run that holds only digits stays Numeric.
        if ((c >= '0') && (c <= '9')) {  // Digits 0 to 9
          if (encodingMode == null)
            encodingMode = QrEncodingMode.Numeric;
          continue;
        }

        if (((c >= 'A') && (c <= 'Z')) ||  // Uppercase letters
            (c == ' ') || (c == '$') || (c == '%') || (c == '*') || (c == '+') | (c == '-') | (c == '.') || (c == '/') || (c == ':')) {  // Symbols
          // Any alphanumeric symbol switches the mode to Alphanumeric, and later digits never
          // switch it back.
          if ((encodingMode == null) || (encodingMode != QrEncodingMode.Alphanumeric))
            encodingMode = QrEncodingMode.Alphanumeric;
          continue;
        }

        // Any other character ends the scan. The text is then Binary unless it passes the Kanji
        // test.
        isContainingBinaryData = true;
        break;
      }

      if (isContainingBinaryData) {
        encodingMode = QrEncodingMode.Binary;

        dataBytesWithErrorCorrectionBytes = ConvertToShiftJISBytes(value);
        // Kanji requires an even Shift_JIS byte count, with every pair inside the double-byte lead
        // and trail ranges. Any pair outside those ranges falls back to Binary.
        if ((dataBytesWithErrorCorrectionBytes != null) && ((dataBytesWithErrorCorrectionBytes.Length % 2) == 0)) {
          encodingMode = QrEncodingMode.Kanji;

          for (int i = 0; i < dataBytesWithErrorCorrectionBytes.Length; i += 2) {
            byte source = dataBytesWithErrorCorrectionBytes[i];
            byte target = dataBytesWithErrorCorrectionBytes[i + 1];

            if ((source < 0x81) ||
                ((source > 0x9F) && (source < 0xE0)) ||
                ((source > 0xEB) ||
                ((source == 0xEB) && (target > 0xBF))) ||
                (target < 0x40) || (target == 0x7F) || (target > 0xFC)) {

              encodingMode = QrEncodingMode.Binary;
              break;
            }
          }
        }
      }

      // An empty string never sets a mode and is encoded as Binary.
      if (encodingMode == null)
        return QrEncodingMode.Binary;
      return encodingMode.Value;
    }

    /// <summary>
    /// Gets the optimal version for the specified data to fit within the specified error correction level and mode.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="errorCorrectionLevel">The error correction level.</param>
    /// <param name="encodingMode">The encoding mode.</param>
    /// <exception cref="InvalidOperationException">The highest version (40) symbol is overfilled with the specified data.</exception>
    private static QrVersion GetOptimalVersion(string value, QrErrorCorrectionLevel errorCorrectionLevel, QrEncodingMode encodingMode) {
      QrVersion? version = null;
      int dataCapacity;
      int valueLength = (encodingMode == QrEncodingMode.Binary) ? QrCodeSymbology.GetBinaryBytes(value).Length : value.Length;
      // Each (version, level, mode) key must be present in MaxDataCapacities, or the lookup throws
      // KeyNotFoundException.
      foreach (QrVersion v in Enum.GetValues(typeof(QrVersion)).Cast<QrVersion>()) {
        dataCapacity = MaxDataCapacities[new ValueSet<QrVersion, QrErrorCorrectionLevel?, QrEncodingMode>(v, errorCorrectionLevel, encodingMode)];
        // Versions are tried in enum declaration order, and the first one whose capacity is
        // strictly greater than the character count (byte count in Binary mode) wins. A value whose
        // length exactly equals a version's capacity moves up to the next version.
        if (valueLength < dataCapacity) {
          version = v;
          break;
        }
      }

      if (version != null)
        return version.Value;

      throw new InvalidOperationException("Highest version (40) symbol is overfilled with specified data");
    }

    private static int GetVersionBracketValue(QrVersion version, int version1to9Value, int version10to26Value, int version27to40Value) {
      if ((version >= QrVersion.Version1) && (version <= QrVersion.Version9))
        return version1to9Value;

      if ((version >= QrVersion.Version10) && (version <= QrVersion.Version26))
        return version10to26Value;

      if ((version >= QrVersion.Version27) && (version <= QrVersion.Version40))
        return version27to40Value;

      // Only Version1 through Version40 map to a bracket.
      throw new InvalidOperationException("Version brackets are only supported by Version1 - Version40 symbols");
    }

    /// <summary>
    /// Called when the value of the <see cref="QrCodeSymbology.AllowLowercaseProperty"/> dependency property changes.
    /// </summary>
    /// <param name="d">The source <see cref="DependencyObject"/> of the property.</param>
    /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
    private static void OnAllowLowercasePropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      QrCodeSymbology target = d as QrCodeSymbology;
      // Any property change rebuilds the grid. A sender of another type is ignored.
      if (target != null)
        target.UpdateGridData();
    }

    /// <summary>
    /// Called when the value of the <see cref="QrCodeSymbology.EncodingModeProperty"/> dependency property changes.
    /// </summary>
    /// <param name="d">The source <see cref="DependencyObject"/> of the property.</param>
    /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
    private static void OnEncodingModePropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      QrCodeSymbology target = d as QrCodeSymbology;
      if (target != null)
        target.UpdateGridData();
    }

    /// <summary>
    /// Called when the value of the <see cref="QrCodeSymbology.ErrorCorrectionLevelProperty"/> dependency property changes.
    /// </summary>
    /// <param name="d">The source <see cref="DependencyObject"/> of the property.</param>
    /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
    private static void OnErrorCorrectionLevelPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      QrCodeSymbology target = d as QrCodeSymbology;
      if (target != null)
        target.UpdateGridData();
    }

    /// <summary>
    /// Called when the value of the <see cref="QrCodeSymbology.MaskIndexProperty"/> dependency property changes.
    /// </summary>
    /// <param name="d">The source <see cref="DependencyObject"/> of the property.</param>
    /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
    private static void OnMaskIndexPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      QrCodeSymbology target = d as QrCodeSymbology;
      if (target != null)
        target.UpdateGridData();
    }

    /// <summary>
    /// Called when the value of the <see cref="QrCodeSymbology.VersionProperty"/> dependency property changes.
    /// </summary>
    /// <param name="d">The source <see cref="DependencyObject"/> of the property.</param>
    /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
    private static void OnVersionPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      QrCodeSymbology target = d as QrCodeSymbology;
      if (target != null)
        target.UpdateGridData();
    }

    /// <summary>
    /// Pads the specified list with the repeating padding sequence until it is filled.
    /// </summary>
    /// <param name="codewords">The codewords.</param>
    /// <param name="errorCorrectionLevel">The error correction level.</param>
    /// <param name="version">The version.</param>
    private static void PadCodewords(List<byte> codewords, QrErrorCorrectionLevel errorCorrectionLevel, QrVersion version) {
      // The capacity here is counted in bits, not bytes.
      int maxBitLength = QrCodeSymbology.MaxDataBits[new ValueSet<QrVersion, QrErrorCorrectionLevel?>(version, errorCorrectionLevel)];
      int totalBitLength = codewords.Count * 8;
      // Integer division drops any leftover bits smaller than one byte. If the codewords already
      // fill or exceed the capacity, the result is zero or negative, and no padding is added.
      int paddingBytes = ((maxBitLength - totalBitLength) / 8);

      bool isPad3 = true;
      while (paddingBytes > 0) {
        paddingBytes--;
        // The pad bytes alternate, starting with 236 and then 17. Example: three pad bytes are
        // 236, 17, 236.
        codewords.Add(isPad3 ? (byte)236 : (byte)17);
        isPad3 = !isPad3;
      }
    }
  }
}
