namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using Windows.UI.Xaml;
	using QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives;

	/// <summary>
	/// Represents a QR Code vectorized barcode symbology.
	/// </summary>
	public partial class QrCodeSymbology : Grid2DBarCodeSymbology {

		// ##########################################################################
		// # Overrides
		// ##########################################################################

		/// <summary>
		/// Gets or sets whether lowercase is allowed.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if lowercase is allowed; otherwise, <see langword="false"/>.
		/// </value>
		public bool AllowLowercase {
			get {
				return (bool)this.GetValue(AllowLowercaseProperty);
			}
			set {
				this.SetValue(AllowLowercaseProperty, value);
			}
		}
		
		/// <summary>
		/// Gets the display name.
		/// </summary>
		/// <value>The display name.</value>
		public override string DisplayName {
			get {
				return "QR Code";
			}
		}
		
		/// <summary>
		/// Gets or sets the encoding mode to use.
		/// </summary>
		public QrEncodingMode? EncodingMode {
			get {
				return (QrEncodingMode?)this.GetValue(EncodingModeProperty);
			}
			set {
				this.SetValue(EncodingModeProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the error correction level to use.
		/// </summary>
		public QrErrorCorrectionLevel ErrorCorrectionLevel {
			get {
				return (QrErrorCorrectionLevel)this.GetValue(ErrorCorrectionLevelProperty);
			}
			set {
				this.SetValue(ErrorCorrectionLevelProperty, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the mask index to use.
		/// </summary>
		public int? MaskIndex {
			get {
				return (int?)this.GetValue(MaskIndexProperty);
			}
			set {
				this.SetValue(MaskIndexProperty, value);
			}
		}
		
		/// <summary>
		/// Raises the ValueChanged event.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected override void OnValueChanged(string oldValue, string newValue) {
			base.OnValueChanged(oldValue, newValue);
			
			this.UpdateGridData();
		}
		
		/// <summary>
		/// Attempts to validate the data of the specified string.
		/// </summary>
		/// <param name="value">The string to validate.</param>
		/// <returns>A result containing any validation text.</returns>
		public override ValidationResult ValidateValue(string value) {
			// No validation is performed
			return null;
		}
		
		/// <summary>
		/// Gets or sets the symbol version to use.
		/// </summary>
		public QrVersion? Version {
			get {
				return (QrVersion?)this.GetValue(VersionProperty);
			}
			set {
				this.SetValue(VersionProperty, value);
			}
		}
		
		// ##########################################################################
		// # Methods
		// ##########################################################################

		/// <summary>
		/// Updates the underlying grid barcode data.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "Body")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		private void UpdateGridData() {
			
			// A null Value encodes as an empty string. Without AllowLowercase the text is
			// uppercased before mode selection, so alphanumeric mode stays available.
			var data = this.Value ?? string.Empty;
			if (!this.AllowLowercase) data = data.ToUpperInvariant();
			var level = this.ErrorCorrectionLevel;

			// Determine encoding mode
			QrEncodingMode encodingMode;
			if (this.EncodingMode != null) encodingMode = this.EncodingMode.Value;
			else encodingMode = QrCodeSymbology.GetOptimalEncodingMode(data);

			// Determine symbol version
			QrVersion version;
			if (this.Version != null) version = this.Version.Value;
			else version = QrCodeSymbology.GetOptimalVersion(data, level, encodingMode);
			
			// 1) Encode data
			var bitStream = QrCodeSymbology.EncodeData(data, encodingMode, level, version);
			
			// 2) Convert bitstream to codewords
			var codewords = QrCodeSymbology.ConvertBitStreamToCodewords(bitStream);
			
			// 3) Add padding codewords
			QrCodeSymbology.PadCodewords(codewords, level, version);
			
			// 4) Split codewords into data blocks
			var dataBlocks = QrCodeSymbology.CreateDataBlocks(codewords, level, version);
			
			// 5) Generate error correction blocks
			var ecBlocks = QrCodeSymbology.CreateErrorCorrectionBlocks(dataBlocks);
			
			// 6) Create final data
			var finalData = QrCodeSymbology.CreateFinalData(dataBlocks, ecBlocks);
			
			// 7) Create base grid barcode data
			var versionIndex = Versions[version] - 1;
			// The quiet zone is four modules wide on every side.
			this.QuietZoneThickness = new Thickness(QrCodeSymbology.QuietZoneThicknessMultiplier * this.CellSize);
			// Side length grows by 4 modules per version, e.g. version 1 gives 21 and version 10
			// gives 57.
			var dimensions = 17 + QrCodeSymbology.VersionStepSize * Versions[version];
			var baseGridData = new bool[dimensions, dimensions];
			
				// Add finder patterns
				QrCodeSymbology.AddFinderPattern(baseGridData, 0, 0);
				// Finders go at three corners, with the bottom-right left open; each is 7 modules
				// wide, hence the dimensions - FinderPatternSize offset.
				QrCodeSymbology.AddFinderPattern(baseGridData, dimensions - QrCodeSymbology.FinderPatternSize, 0);
				QrCodeSymbology.AddFinderPattern(baseGridData, 0, dimensions - QrCodeSymbology.FinderPatternSize);
				
				// Add timing patterns
				for (int n = 8; n < dimensions - QrCodeSymbology.FinderPatternSize - QrCodeSymbology.SeparatorThickness; n++) {
					// Timing modules alternate starting dark at index 8 and run between the finder
					// separators along row and column 6.
					var set = n % 2 == 0;
					baseGridData[n, 6] = set;
					baseGridData[6, n] = set;
				}

			// Determine number of alignment pattern sequences
			var aptPosSequences = 0;
			// Table rows are padded with nulls; the count of non-null entries gives the number of
			// alignment coordinates for this version.
			for (int n = 0; n < AlignmentPatternPositionsTable.GetLength(1); n++) {
				if (AlignmentPatternPositionsTable[versionIndex, n] == null) break;
				aptPosSequences++;
			}

			// Add alignment patterns
			for (var positionIndexX = 0; positionIndexX < aptPosSequences; positionIndexX++) {
				for (var positionIndexY = 0; positionIndexY < aptPosSequences; positionIndexY++) {
					// The three corners of the coordinate grid would overlap the finder patterns,
					// so they are skipped.
					if (positionIndexX == 0 && positionIndexY == 0) continue;
					if (positionIndexX == 0 && positionIndexY == aptPosSequences - 1) continue;
					if (positionIndexX == aptPosSequences - 1 && positionIndexY == 0) continue;
					var x = AlignmentPatternPositionsTable[versionIndex, positionIndexX].Value;
					var y = AlignmentPatternPositionsTable[versionIndex, positionIndexY].Value;
					// Pattern coordinates are centers, so drawing starts two modules before them.
					QrCodeSymbology.AddAlignmentPattern(baseGridData, x - 2, y - 2);
				}
			}
			
			// Create all base grid data copies
			var gridData = new bool[][,] {
				new bool[dimensions, dimensions],
				new bool[dimensions, dimensions],
				new bool[dimensions, dimensions],
				new bool[dimensions, dimensions],
				new bool[dimensions, dimensions],
				new bool[dimensions, dimensions],
				new bool[dimensions, dimensions],
				new bool[dimensions, dimensions]
			};
			// Copies the function patterns into eight grids, one for each mask candidate.
			for (var n = 0; n < 8; n++) Array.Copy(baseGridData, gridData[n], dimensions * dimensions);
			
			// 8) Draw data bits into grids
			var points = new List<ValueSet<int, int>>(dimensions * dimensions);
			// Walks data module positions in the zigzag order: two-column strips from the right
			// edge, alternating up and down, taking the right column before the left in each row.
			var goUpward = true;
			var column = dimensions - 2;
			var row = dimensions;
			var rightColumnParity = 0;
			while (true) {
				var addPoint = true;
				
				if (goUpward) {
					// rightColumnParity is the parity of the right column in the current strip; it flips to 1
					// once the strip crosses the vertical timing column at 6, so pairing stays
					// consistent.
					if (column % 2 == rightColumnParity) column--;
					else {
						column++;
						row--;
					}
				}
				else {
					if (column % 2 == rightColumnParity) column--;
					else {
						column++;
						row++;
					}
				}

				// Stepping past the top or bottom edge reverses direction and moves left one
				// strip; row is pulled back onto the edge row.
				if ((row < 0 || row >= dimensions)) {
					row += goUpward ? 1 : -1;
					goUpward = !goUpward;
					column -= 2;
				
					// Column 6 holds the vertical timing pattern, so the strip that would start
					// there shifts left by one.
					if (column == 6) {
						column--;
						rightColumnParity = 1;
					}
				}

				// These three checks skip the finder patterns, separators and format areas in the
				// three corners (9x9 top-left, 8-wide at the other two).
				if (column < 9 && row < 9) addPoint = false;
				if (column < 9 && row >= dimensions - 8) addPoint = false;
				if (column >= dimensions - 8 && row < 9) addPoint = false;
				if (row == 6) addPoint = false;
				// Versions above 6 reserve two 6x3 version-information blocks next to the
				// top-right and bottom-left finders.
				if ((int)version > 5) {
					if (column >= dimensions - QrCodeSymbology.FinderPatternSize - 4 && column <= dimensions - QrCodeSymbology.FinderPatternSize - QrCodeSymbology.SeparatorThickness && row >= 0 && row <= 6) addPoint = false;
					if (column >= 0 && column <= 6 && row >= dimensions - QrCodeSymbology.FinderPatternSize - 4 && row <= dimensions - QrCodeSymbology.FinderPatternSize - QrCodeSymbology.SeparatorThickness) addPoint = false;
				}
				
				// Same alignment-pattern skip list as the placement loop above; any 5x5 area
				// centered on a pattern is excluded.
				for (var positionIndexX = 0; positionIndexX < aptPosSequences; positionIndexX++) {
					for (var positionIndexY = 0; positionIndexY < aptPosSequences; positionIndexY++) {
						if (positionIndexX == 0 && positionIndexY == 0) continue;
						if (positionIndexX == 0 && positionIndexY == aptPosSequences - 1) continue;
						if (positionIndexX == aptPosSequences - 1 && positionIndexY == 0) continue;
						var x = AlignmentPatternPositionsTable[versionIndex, positionIndexX].Value;
						var y = AlignmentPatternPositionsTable[versionIndex, positionIndexY].Value;
						if (Math.Abs(column - x) <= 2 && Math.Abs(row - y) <= 2) {
							addPoint = false;
							break;
						}
					}
					if (!addPoint) break;
				}

				// The check comes after the skip tests so the final step off the left edge is
				// never recorded.
				if (column < 0) break;
				if (addPoint)  points.Add(new ValueSet<int, int>(column, row));
			}

			// Codeword bits go most significant first; each lands on all eight grids, XORed with
			// that grid's mask, so every mask candidate is ready at once.
			var index = 0;
			foreach (var b in finalData) {
				for (var n = 7; n >= 0; n--) {
					var bitSet = (b & (1 << n)) > 0;
					var point = points[index++];
					for (var maskIndex = 0; maskIndex < 8; maskIndex++) gridData[maskIndex][point.Item1, point.Item2] = bitSet ^ QrCodeSymbology.GenerateModuleMask(maskIndex, point.Item1, point.Item2);
				}
			}
			// Remainder modules left after the final data get only the mask value, which equals a
			// zero bit masked.
			for (var n = index; n < points.Count; n++) {
				var point = points[n];
				for (var maskIndex = 0; maskIndex < 8; maskIndex++) gridData[maskIndex][point.Item1, point.Item2] = QrCodeSymbology.GenerateModuleMask(maskIndex, point.Item1, point.Item2);
			}

		   // 9) Add metadata
			var metadataInfo = 0;
			// Format info keeps the level in bits 3-4, ORed with the mask index in bits 0-2 to
			// look up the 15-bit encoding; level M is left at 0.
			switch (level) {
				case QrErrorCorrectionLevel.L:
					metadataInfo = 8;
					break;
				case QrErrorCorrectionLevel.Q:
					metadataInfo = 24;
					break;
				case QrErrorCorrectionLevel.H:
					metadataInfo = 16;
					break;
			}

		   // 10) Select best mask
		   var bestScore = int.MaxValue;
		   var bestMask = -1;
		   for (var maskIndex = 0; maskIndex < 8; maskIndex++) {
				// Add metatdata before masking
				gridData[maskIndex][8, 4 * Versions[version] + 9] = true;
				var metadataEncoding = MetadataEncodings[metadataInfo | maskIndex];
				for (var n = 0; n < 8; n++) {
					// Each format bit is written twice, once near the top-left finder and once
					// split along the other two finders; the offset skips the timing row at index
					// 6.
					gridData[maskIndex][dimensions - 1 - n, 8] = (metadataEncoding & (1 << n)) > 0;
					var metaDataOffsetY = n < 6 ? 0 : 1;
					gridData[maskIndex][8, n + metaDataOffsetY] = (metadataEncoding & (1 << n)) > 0;
					if (n < 7) {
						gridData[maskIndex][n + metaDataOffsetY, 8] = (metadataEncoding & (1 << (14 - n))) > 0;
						gridData[maskIndex][8, dimensions - 1 - n] = (metadataEncoding & (1 << (14 - n))) > 0;
					}
				}
				if ((int)version > 5) {
					var versionEncoding = VersionInformationEncodings[version];
					// Eighteen version bits fill a 6x3 block, three per step of a, mirrored across
					// the diagonal.
					for (var n = 0; n < 18; n++) {
						var a = n / 3;
						var b = n % 3;
						gridData[maskIndex][a, dimensions - 11 + b] = (versionEncoding & (1 << n)) > 0;
						gridData[maskIndex][dimensions - 11 + b, a] = (versionEncoding & (1 << n)) > 0;
					}
				}
				// The lowest penalty wins; on a tie the earlier mask index is kept.
				var score = QrCodeSymbology.CalculateMaskPenalty(gridData[maskIndex]);
				if (score < bestScore) {
					bestScore = score;
					bestMask = maskIndex;
				}
			}
			// An explicit MaskIndex overrides the scoring and is clamped to 0-7, but all eight
			// candidates are still built and scored.
			if (this.MaskIndex != null) bestMask = Math.Max(0, Math.Min(7, this.MaskIndex.Value));
			this.GridData = gridData[bestMask];
		}
		
		/// <summary>
		/// Updates the grid data in response to a routed event.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void UpdateGridDataOnEvent(object sender, RoutedEventArgs e) {
			this.UpdateGridData();
		}
		
	}

}
