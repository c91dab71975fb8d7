using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Windows.ApplicationModel;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes {

	/// <summary>
	/// Represents a base class for a linear (one-dimensional) bar code symbology.
	/// </summary>
	public abstract class LinearBarCodeSymbology : BarCodeSymbology {
		
		private const double MarkerHeight = 3;

		/// <summary>
		/// Identifies the <see cref="BarHeight"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarHeightProperty =
			DependencyProperty.Register("BarHeight", typeof(double), typeof(LinearBarCodeSymbology), new PropertyMetadata(
				35.0,
				new PropertyChangedCallback(OnRefreshRequiredPropertyValueChanged)
			)
		);

		/// <summary>
		/// Identifies the <see cref="BarWidthRatio"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarWidthRatioProperty =
			DependencyProperty.Register("BarWidthRatio", typeof(double), typeof(LinearBarCodeSymbology), new PropertyMetadata(
				2.0,
				new PropertyChangedCallback(OnRefreshRequiredPropertyValueChanged)
			)
		);

		/// <summary>
		/// Identifies the <see cref="DisplayValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DisplayValueProperty =
			DependencyProperty.Register("DisplayValue", typeof(string), typeof(LinearBarCodeSymbology), new PropertyMetadata(
				null
			)
		);

		/// <summary>
		/// Identifies the <see cref="MinBarHeightWidthRatio"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinBarHeightWidthRatioProperty =
			DependencyProperty.Register("MinBarHeightWidthRatio", typeof(double), typeof(LinearBarCodeSymbology), new PropertyMetadata(
				0.15,
				new PropertyChangedCallback(OnRefreshRequiredPropertyValueChanged)
			)
		);

		/// <summary>
		/// Identifies the <see cref="QuietZoneThickness"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty QuietZoneThicknessProperty =
			DependencyProperty.Register("QuietZoneThickness", typeof(Thickness), typeof(LinearBarCodeSymbology), new PropertyMetadata(
				new Thickness(10, 0, 10, 0),
				new PropertyChangedCallback(OnRefreshRequiredPropertyValueChanged)
			)
		);
		
		/// <summary>
		/// Identifies the <see cref="ValueDisplayStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueDisplayStyleProperty =
			DependencyProperty.Register("ValueDisplayStyle", typeof(LinearBarCodeValueDisplayStyle), typeof(LinearBarCodeSymbology), new PropertyMetadata(
				LinearBarCodeValueDisplayStyle.Centered,
				new PropertyChangedCallback(OnRefreshRequiredPropertyValueChanged)
			)
		);

		/// <summary>
		/// Identifies the <see cref="ValueIntrusionOffset"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueIntrusionOffsetProperty =
			DependencyProperty.Register("ValueIntrusionOffset", typeof(double), typeof(LinearBarCodeSymbology), new PropertyMetadata(
				0.0,
				new PropertyChangedCallback(OnRefreshRequiredPropertyValueChanged)
			)
		);

		/// <summary>
		/// Represents a text range within a bar code.
		/// </summary>
		private class TextRange {

			/// <summary>
			/// SizeAdjust is passed to CreateTextBlock for this range only. The quiet-zone
			/// characters set it to -2.
			/// </summary>
			internal double SizeAdjust;
			internal string Text;
			internal double X1;
			internal double X2;

			internal TextRange(double x1, double x2, string text) {
				X1 = x1;
				X2 = x2;
				Text = text;
			}

		}

		/// <summary>
		/// Creates a character-to-instruction dictionary for the symbology.
		/// </summary>
		internal static Dictionary<char, LinearBarCodeSymbologyInstruction> CreateCharInstructionDictionary() {
			// These keys must mirror GetInstructionChar exactly. Subclasses build BarData through
			// GetInstructionChar, and rendering decodes it through this dictionary.
			var charToInstructionHashtable = new Dictionary<char, LinearBarCodeSymbologyInstruction>();
			charToInstructionHashtable.Add('N', LinearBarCodeSymbologyInstruction.Black1);
			charToInstructionHashtable.Add('A', LinearBarCodeSymbologyInstruction.Black2);
			charToInstructionHashtable.Add('W', LinearBarCodeSymbologyInstruction.Black3);
			charToInstructionHashtable.Add('D', LinearBarCodeSymbologyInstruction.Black4);
			charToInstructionHashtable.Add('S', LinearBarCodeSymbologyInstruction.BlackAscender2);
			charToInstructionHashtable.Add('R', LinearBarCodeSymbologyInstruction.BlackDescender2);
			charToInstructionHashtable.Add('r', LinearBarCodeSymbologyInstruction.BlackHalfDescender2);
			charToInstructionHashtable.Add('t', LinearBarCodeSymbologyInstruction.BlackHalfTracker2);
			charToInstructionHashtable.Add('n', LinearBarCodeSymbologyInstruction.White1);
			charToInstructionHashtable.Add('a', LinearBarCodeSymbologyInstruction.White2);
			charToInstructionHashtable.Add('w', LinearBarCodeSymbologyInstruction.White3);
			charToInstructionHashtable.Add('d', LinearBarCodeSymbologyInstruction.White4);
			charToInstructionHashtable.Add('!', LinearBarCodeSymbologyInstruction.ControlCharacterStart);
			charToInstructionHashtable.Add('?', LinearBarCodeSymbologyInstruction.EncodedCharacterStart);
			charToInstructionHashtable.Add('.', LinearBarCodeSymbologyInstruction.CharacterEnd);
			return charToInstructionHashtable;
		}
		
		/// <summary>
		/// Returns the instruction character for the specified <see cref="LinearBarCodeSymbologyInstruction"/>.
		/// </summary>
		/// <param name="instruction">The <see cref="LinearBarCodeSymbologyInstruction"/> for which to return the instruction character.</param>
		/// <returns>The instruction character for the specified <see cref="LinearBarCodeSymbologyInstruction"/>.</returns>
		internal static char GetInstructionChar(LinearBarCodeSymbologyInstruction instruction) {
			// Any change here must be matched in CreateCharInstructionDictionary, or the bar data
			// will contain characters the renderer cannot decode.
			switch(instruction) {
				case LinearBarCodeSymbologyInstruction.Black1:
					return 'N';
				case LinearBarCodeSymbologyInstruction.Black2:
					return 'A';
				case LinearBarCodeSymbologyInstruction.Black3:
					return 'W';
				case LinearBarCodeSymbologyInstruction.Black4:
					return 'D';
				case LinearBarCodeSymbologyInstruction.BlackAscender2:
					return 'S';
				case LinearBarCodeSymbologyInstruction.BlackDescender2:
					return 'R';
				case LinearBarCodeSymbologyInstruction.BlackHalfDescender2:
					return 'r';
				case LinearBarCodeSymbologyInstruction.BlackHalfTracker2:
					return 't';
				case LinearBarCodeSymbologyInstruction.White1:
					return 'n';
				case LinearBarCodeSymbologyInstruction.White2:
					return 'a';
				case LinearBarCodeSymbologyInstruction.White3:
					return 'w';
				case LinearBarCodeSymbologyInstruction.White4:
					return 'd';
				case LinearBarCodeSymbologyInstruction.ControlCharacterStart:
					return '!';
				case LinearBarCodeSymbologyInstruction.EncodedCharacterStart:
					return '?';
				case LinearBarCodeSymbologyInstruction.CharacterEnd:
					return '.';
				default:
					throw new ArgumentException("Invalid instruction for this symbology.");
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether character markers are visible.
		/// </summary>
		internal bool AreCharacterMarkersVisible {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the encoded bar data.
		/// </summary>
		internal string BarData {
			get;
			set;
		}
		
		/// <summary>
		/// Returns the pixel width of the instruction without the white space because the
		/// instruction character is detected after the white space between each character.
		/// </summary>
		/// <param name="instruction">The <see cref="LinearBarCodeSymbologyInstruction"/> for which to return the width.</param>
		/// <returns>The pixel width of the instruction.</returns>
		private double GetInstructionBarWidth(LinearBarCodeSymbologyInstruction instruction) {
			// BarWidthRatio is clamped to 2 to 10. Each wider module adds ratio - 1 to the narrow
			// width of 1. For example, ratio 3 gives widths 1, 3, 5 and 7. The default ratio 2
			// gives 1, 2, 3 and 4.
			var extraBarWidth = Math.Max(2, Math.Min(10, BarWidthRatio)) - 1;
			switch(instruction) {
				case LinearBarCodeSymbologyInstruction.Black1:
				case LinearBarCodeSymbologyInstruction.White1:
					return 1;
				case LinearBarCodeSymbologyInstruction.Black2:
				case LinearBarCodeSymbologyInstruction.BlackAscender2:
				case LinearBarCodeSymbologyInstruction.BlackDescender2:
				case LinearBarCodeSymbologyInstruction.BlackHalfDescender2:
				case LinearBarCodeSymbologyInstruction.BlackHalfTracker2:
				case LinearBarCodeSymbologyInstruction.White2:
					return 1 + extraBarWidth;
				case LinearBarCodeSymbologyInstruction.Black3:
				case LinearBarCodeSymbologyInstruction.White3:
					return 1 + 2 * extraBarWidth;
				case LinearBarCodeSymbologyInstruction.Black4:
				case LinearBarCodeSymbologyInstruction.White4:
					return 1 + 3 * extraBarWidth;
				default:
					// Start and end markers take no horizontal space.
					return 0;
			}
		}

		/// <summary>
		/// Returns a list of <see cref="TextRange"/> instances representing where text should be displayed.
		/// </summary>
		/// <param name="valueDisplayStyle">The <see cref="LinearBarCodeValueDisplayStyle"/> to use.</param>
		/// <param name="startX">The starting X-position of the visible content (quiet-zone offset.)</param>
		/// <param name="availableWidth">The available content width (quiet-zone offset.)</param>
		/// <returns>A list of <see cref="TextRange"/> instances representing where text should be displayed.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private List<TextRange> GetTextRanges(LinearBarCodeValueDisplayStyle valueDisplayStyle, double startX, double availableWidth) {
			
			var barData = this.BarData;
			var dataIndex = 0;
			var instructions = this.Instructions;
			var result = new List<TextRange>();
			TextRange workingRange = null;
			// DisplayValue takes precedence, so a subclass can show text that differs from Value.
			var value = this.DisplayValue ?? this.Value;
			var zoomLevel = Math.Max(0.01, this.ZoomLevel);
			
			if (!string.IsNullOrEmpty(value)) {
				switch (valueDisplayStyle) {
					case LinearBarCodeValueDisplayStyle.Centered:
					case LinearBarCodeValueDisplayStyle.LeftAligned:
					case LinearBarCodeValueDisplayStyle.RightAligned:
						var measured = this.MeasureText(value, 0);
						double width = measured.Width / zoomLevel + 3;
						double indent;
						switch (valueDisplayStyle) {
							case LinearBarCodeValueDisplayStyle.LeftAligned:
								indent = startX + this.QuietZoneThickness.Left;
								break;
							case LinearBarCodeValueDisplayStyle.RightAligned:
								indent = startX + availableWidth - this.QuietZoneThickness.Right - width;
								break;
							default:
								// Centered text is padded by 6 in total. For example, with text 40
								// wide (46 padded) in an available width of 106, the indent is
								// startX + 30.
								width += 3;
								indent = startX + (availableWidth - width) / 2;
								break;
						}
						result.Add(new TextRange(indent, indent + width, value));
						break;
					case LinearBarCodeValueDisplayStyle.CharactersAlignedWithBars:
						// Create a text range per encoded characters
						double x = startX + this.QuietZoneThickness.Left;
						// In this style each encoded character gets its own range, from its start
						// marker to its end marker.
						foreach (var dataChar in barData) {
							var instruction = instructions[dataChar];
							switch (instruction) {
								case LinearBarCodeSymbologyInstruction.CharacterEnd:
									if (workingRange != null) {
										workingRange.X2 = x;
										result.Add(workingRange);
										workingRange = null;
									}
									break;
								case LinearBarCodeSymbologyInstruction.EncodedCharacterStart:
									// When the value has fewer characters than there are encoded
									// characters, the remaining ones get no range.
									if (dataIndex < value.Length) {
										workingRange = new TextRange(x, x, value[dataIndex++].ToString());
									}
									break;
								default:
									x += this.GetInstructionBarWidth(instruction);
									break;
							}
						}
						break;
					case LinearBarCodeValueDisplayStyle.QuietZoneExtension:
					case LinearBarCodeValueDisplayStyle.QuietZoneExtensionLeft:
						if (value.Length >= 4) {
							// Check to see if there is enough space in the quiet zone
							x = startX + this.QuietZoneThickness.Left;
							// Index 0 is skipped because the first character is drawn to the left
							// of the bars, in the quiet zone.
							dataIndex = 1;
							foreach (var dataChar in barData) {
								var instruction = instructions[dataChar];
								switch (instruction) {
									case LinearBarCodeSymbologyInstruction.CharacterEnd:
										// A range is created only while workingRange is null, and
										// only ControlCharacterStart clears it. As a result, each
										// run of encoded characters between control characters
										// becomes one range whose X2 grows at every CharacterEnd.
										// Contains keeps the same object from being added twice.
										// The X1 check skips a range with zero width.
										if (workingRange != null && workingRange.X1 != x) {
											workingRange.X2 = x;
											if (!result.Contains(workingRange)) {
												result.Add(workingRange);
											}
										}
										break;
									case LinearBarCodeSymbologyInstruction.ControlCharacterStart:
										workingRange = null;
										break;
									case LinearBarCodeSymbologyInstruction.EncodedCharacterStart:
										if ((dataIndex < value.Length) && (workingRange == null)) {
											workingRange = new TextRange(x, x, value[dataIndex++].ToString());
										}
										break;
									default:
										x += this.GetInstructionBarWidth(instruction);
										break;
								}
							}
						}

						// Only one or two runs of encoded characters can take the text. Any other
						// count, or a value shorter than 4, leaves no text at all.
						if ((result.Count >= 1) && (result.Count <= 2)) {
							// Split the value's characters.  The first is regular sized and positioned left of the bars.  The rest resize to fit within the works.
							var firstChar = value[0];
							value = value.Substring(1);
							var lastChar = '\0';
							// Only QuietZoneExtension also moves the last character to the right
							// quiet zone. QuietZoneExtensionLeft keeps it under the bars. For
							// example, "01234567" gives '0' on the left, "123456" under the bars
							// and '7' on the right.
							if (valueDisplayStyle == LinearBarCodeValueDisplayStyle.QuietZoneExtension) {
								lastChar = value[value.Length - 1];
								value = value.Substring(0, value.Length - 1);
							}

							if (result.Count == 1) {
								result[0].Text = value;
							}
							else {
								// With two ranges the second half takes the odd character. For
								// example, 7 characters split into 3 and 4.
								var indexToSplit = value.Length / 2;
								result[0].Text = value.Substring(0, indexToSplit);
								result[1].Text = value.Substring(indexToSplit);
							}

							// Left-most character
							measured = MeasureText(firstChar.ToString(), 0);
							width = measured.Width / zoomLevel;
							// The first character ends 1 unit left of the first bar, and
							// SizeAdjust -2 is passed to CreateTextBlock.
							x = startX + this.QuietZoneThickness.Left - width - 1;
							result.Insert(0, new TextRange(x, x + width, firstChar.ToString()));
							result[0].SizeAdjust = -2;

							// Right-most character
							if (lastChar != '\0') {
								width = this.MeasureText(lastChar.ToString(), 0).Width / zoomLevel;
								// The last character starts 1 unit inside the right quiet zone,
								// measured from the right edge of the available width.
								x = startX + availableWidth - this.QuietZoneThickness.Right + 1;
								result.Add(new TextRange(x, x + width, lastChar.ToString()));
								result[result.Count - 1].SizeAdjust = -2;
							}
						}
						else {
							// There is not enough space in the quiet zone
							result.Clear();
						}

						break;
				}
			}

			return result;
		}

		/// <summary>
		/// Gets or sets a dictionary for character-to-instruction lookup.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		internal Dictionary<char, LinearBarCodeSymbologyInstruction> Instructions {
			get;
			set;
		}

		/// <summary>
		/// Returns a value indicating if the specified <see cref="LinearBarCodeSymbologyInstruction"/> is a black brush.
		/// </summary>
		/// <param name="instruction">The <see cref="LinearBarCodeSymbologyInstruction"/> to return.</param>
		private static bool IsBlackBrush(LinearBarCodeSymbologyInstruction instruction) {
			switch (instruction) {
				case LinearBarCodeSymbologyInstruction.Black1:
				case LinearBarCodeSymbologyInstruction.Black2:
				case LinearBarCodeSymbologyInstruction.Black3:
				case LinearBarCodeSymbologyInstruction.Black4:
				case LinearBarCodeSymbologyInstruction.BlackAscender2:
				case LinearBarCodeSymbologyInstruction.BlackDescender2:
				case LinearBarCodeSymbologyInstruction.BlackHalfDescender2:
				case LinearBarCodeSymbologyInstruction.BlackHalfTracker2:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Every registered property except DisplayValue routes here, so setting DisplayValue alone
		/// does not call Refresh.
		/// </summary>
		private static void OnRefreshRequiredPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var symbology = (LinearBarCodeSymbology)obj;
			symbology.Refresh();
		}

		/// <summary>
		/// Gets or sets the height, in pixels, of the bars.
		/// </summary>
		/// <remarks>
		/// The smallest 1/10 of an inch in height, which is at least 10% of the full height of the barcode, and which extends to the top or bottom of the barcode is recommended.
		/// Refer to ANSI/ISO standards for specific symbology requirements.  The <see cref="MinBarHeightWidthRatio"/> property must be considered with this property, since bar code height will be adjusted to ensure the MinBarHeightWidthRatio value is met.
		/// </remarks>
		public double BarHeight {
			get { return (double)GetValue(BarHeightProperty); }
			set { SetValue(BarHeightProperty, value); }
		}

		/// <summary>
		/// Gets or sets the ratio for wide bars versus narrow bars.
		/// </summary>
		/// <remarks>This ratio can be between 2 and 10.</remarks>
		public double BarWidthRatio {
			get { return (double)GetValue(BarWidthRatioProperty); }
			set { SetValue(BarWidthRatioProperty, value); }
		}

		/// <summary>
		/// Gets the value to display within the barcode.
		/// This might be different from <see cref="BarCodeSymbology.Value"/> in the case where the value is encoded, such as for UPC-?
		/// </summary>
		public string DisplayValue {
			get { return (string)GetValue(DisplayValueProperty); }
			protected set { SetValue(DisplayValueProperty, value); }
		}

		/// <summary>
		/// Measures the size required to lay out the visual representation of the control.
		/// </summary>
		/// <param name="availableSize">The available size that parent can give to the child. This is soft constraint.</param>
		/// <returns>
		/// Returns the desired size of visual representation of the control.
		/// </returns>
		protected override Size MeasureDesiredSize(Size availableSize) {
			var barData = this.BarData;
			var instructions = this.Instructions;
			if ((barData == null) || (instructions == null)) {
				return new Size();
			}

			var zoomLevel = Math.Max(0.01, this.ZoomLevel);
			// "Gg" is measured so the height covers both a capital and a descender.
			var textHeight = (double)this.MeasureText("Gg", 0).Height / zoomLevel;

			// Scan to compute total width of bars without white spaces around
			// since the last white space is not detected, so add it manually later
			double thinnestBarsWidth = 0;
			foreach (var instructionChar in barData) {
				if (!instructions.ContainsKey(instructionChar)) {
					// Only this pass reports an unmapped bar data character by name. Render and
					// GetTextRanges index the dictionary directly.
					throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture, "The bar data character '{0}' does not represent any instructions.", instructionChar)
					);
				}
				thinnestBarsWidth += this.GetInstructionBarWidth(instructions[instructionChar]);
			}

			// With unbounded height, the bar height is the larger of BarHeight and width ×
			// MinBarHeightWidthRatio (clamped to 0 to 1), and the text height minus the offset is
			// added below. For example, with bars 100 wide, ratio 0.15, BarHeight 35, text 20 and
			// offset 5, the height is 35 + 15 = 50 and the width is 10 + 100 + 10 = 120. At zoom 2
			// the result is 240 × 100.
			var elementBounds = new Size(
				this.QuietZoneThickness.Left + thinnestBarsWidth + this.QuietZoneThickness.Right,
				this.QuietZoneThickness.Top + (double.IsPositiveInfinity(availableSize.Height) ? Math.Max(this.BarHeight, thinnestBarsWidth * Math.Max(0, Math.Min(1, this.MinBarHeightWidthRatio))) + ((this.ValueDisplayStyle != LinearBarCodeValueDisplayStyle.CharactersAlignedWithBars) ? Math.Max(0, textHeight - Math.Max(0, this.ValueIntrusionOffset)) : 0) : availableSize.Height) + QuietZoneThickness.Bottom
			);

			// Adjust bounds for zoom level
			elementBounds = new Size(elementBounds.Width * zoomLevel, elementBounds.Height * zoomLevel);

			return elementBounds;
		}
		
		/// <summary>
		/// Gets or sets the ratio for bar height versus bar width.
		/// </summary>
		/// <remarks>
		/// This value is related to the property <see cref="BarHeight"/>.  If this property value is violated, the ISO standard states that the check character bar code is allowed to be shortened.
		/// 0.15 (15%) is the standard value and 0.25 (25%) is a preferred aspect ratio.  Some symbologies have a preferred value.  Setting this property to zero will disable the height/width ratio checking, and only <see cref="BarHeight"/> will be considered.  Refer to ANSI/ISO standards for specific symbology requirements.
		/// </remarks>
		public double MinBarHeightWidthRatio {
			get { return (double)GetValue(MinBarHeightWidthRatioProperty); }
			set { SetValue(MinBarHeightWidthRatioProperty, value); }
		}

		/// <summary>
		/// Gets or sets the thickness, in pixels, of the quiet zone.
		/// </summary>
		public Thickness QuietZoneThickness {
			get { return (Thickness)GetValue(QuietZoneThicknessProperty); }
			set { SetValue(QuietZoneThicknessProperty, value); }
		}

		/// <summary>
		/// Renders the symbology to the specified <see cref="Canvas"/>.
		/// </summary>
		/// <param name="canvas">The <see cref="Canvas"/> to render the symbology to.</param>
		/// <param name="bounds">The bounds to draw the symbology within.</param>
		protected override void Render(Canvas canvas, Rect bounds) {
			if (canvas == null) {
				throw new ArgumentNullException("canvas");
			}

			var zoomLevel = Math.Max(0.01, this.ZoomLevel);
			// Layout works in unzoomed units, and DrawingContext receives zoomLevel to scale on
			// output. The 0.01 floor keeps these divisions off zero and negative values.
			bounds = new Rect(bounds.Left, bounds.Top, bounds.Width / zoomLevel, bounds.Height / zoomLevel);

			var barX = bounds.X + this.QuietZoneThickness.Left;
			var barY = bounds.Y + this.QuietZoneThickness.Top;
			var barHeight = bounds.Height - (this.QuietZoneThickness.Top + this.QuietZoneThickness.Bottom);
			double barStart = -1, wideBarY = -1, characterStart = 0;
			Size wideBarSize = Size.Empty;
			var isInTextRange = false;

			var barData = this.BarData;
			var instructions = this.Instructions;
			var background = this.Background;
			var barBrush = this.Foreground;
			if (barBrush == null) {
				barBrush = new SolidColorBrush(Colors.Black);
			}
			var drawingContext = new DrawingContext(canvas, zoomLevel);

			if (background != null) {
				drawingContext.FillRectangle(background, bounds);
			}

			if ((barData == null) || (instructions == null)) {
				return;
			}

			// Get all text block ranges
			var textRanges = this.GetTextRanges(this.ValueDisplayStyle, bounds.X, bounds.Width);

			// Determine the character marker height and remove that from the height available for bars
			var characterMarkersHeight = (this.AreCharacterMarkersVisible) ? MarkerHeight : 0;
			// The marker strip (MarkerHeight when markers are visible) comes out of the bar height
			// before any text height is taken.
			barHeight -= characterMarkersHeight;

			// For bars within text ranges, reduce height by the height of the text
			var textIntrusionHeight = barHeight;
			var detectionBarHeight = barHeight;
			double measuredHeight;
			if (this.ValueDisplayStyle != LinearBarCodeValueDisplayStyle.CharactersAlignedWithBars) {
				measuredHeight = (double)this.MeasureText("Gg", 0).Height / zoomLevel;
				// Bars under a text range stop a full text height above the bottom. Other bars
				// reach down into the text band by ValueIntrusionOffset. For example, with
				// barHeight 50, text height 20 and offset 5, bars under text are 30 high and other
				// bars are 35.
				textIntrusionHeight = barHeight - measuredHeight;
				detectionBarHeight = barHeight - Math.Max(0, measuredHeight - Math.Max(0, this.ValueIntrusionOffset));
			}

			// Scan through the data to take into account text ranges
			foreach (var instructionChar in barData) {
				var instruction = instructions[instructionChar];
				switch (instruction) {
					case LinearBarCodeSymbologyInstruction.CharacterEnd:
						if (this.AreCharacterMarkersVisible) {
							// Markers are blue for encoded characters and red for control
							// characters. A horizontal line spans the character and a vertical
							// tick marks its end.
							drawingContext.FillRectangle((isInTextRange) ? Colors.Blue : Colors.Red, new Rect(characterStart + 1, barY + barHeight + characterMarkersHeight - 1, barX - characterStart - 2, 1));
							drawingContext.FillRectangle((isInTextRange) ? Colors.Blue : Colors.Red, new Rect(barX - 1, barY + barHeight, 1, characterMarkersHeight));
						}
						isInTextRange = false;
						break;
					case LinearBarCodeSymbologyInstruction.ControlCharacterStart:
					case LinearBarCodeSymbologyInstruction.EncodedCharacterStart:
						characterStart = barX;
						isInTextRange = instruction == LinearBarCodeSymbologyInstruction.EncodedCharacterStart;
						if (this.AreCharacterMarkersVisible) {
							drawingContext.FillRectangle((isInTextRange) ? Colors.Blue : Colors.Red, new Rect(barX, barY + barHeight, 1, characterMarkersHeight));
						}
						break;
					default:
						var instructionBarWidth = this.GetInstructionBarWidth(instruction);
						var isInTextIntrusionRange = false;
						foreach (var textRange in textRanges) {
							// A bar is treated as under text only if it lies entirely within a
							// range. A bar straddling a range edge keeps the full detection
							// height.
							if ((barX >= textRange.X1) && (barX + instructionBarWidth <= textRange.X2)) {
								isInTextIntrusionRange = true;
								break;
							}
						}
						
						double wideBarHeight;
						// Ascenders and descenders are two thirds of the detection height, and the
						// half forms one third. The Y offsets below place them: the ascender
						// covers the top two thirds, the descender the bottom two thirds, the
						// tracker the middle third, and the half descender the bottom third. For
						// example, with height 30 a tracker is drawn 10 high starting 10 below the
						// top.
						switch (instruction) {
							case LinearBarCodeSymbologyInstruction.BlackHalfDescender2:
							case LinearBarCodeSymbologyInstruction.BlackHalfTracker2:
								wideBarHeight = Math.Max(1, detectionBarHeight / 3);
								break;
							case LinearBarCodeSymbologyInstruction.BlackAscender2:
							case LinearBarCodeSymbologyInstruction.BlackDescender2:
								wideBarHeight = Math.Max(1, detectionBarHeight * 2 / 3);
								break;
							default:
								wideBarHeight = Math.Max(1, (isInTextIntrusionRange) ? textIntrusionHeight : detectionBarHeight);
								break;
						}

						if (IsBlackBrush(instruction)) {
							// Adjacent black instructions of the same height merge into one
							// rectangle. A change of height, a white instruction, or the end of
							// the data flushes the pending rectangle.
							if (!wideBarSize.IsEmpty && wideBarSize.Height != wideBarHeight) {
								drawingContext.FillRectangle(barBrush, new Rect(new Point(barStart, wideBarY), wideBarSize));
								wideBarSize = Size.Empty;
							}

							if (wideBarSize.IsEmpty) {
								barStart = barX;
								wideBarY = bounds.Y + this.QuietZoneThickness.Top;

								switch (instruction) {
									case LinearBarCodeSymbologyInstruction.BlackDescender2:
									case LinearBarCodeSymbologyInstruction.BlackHalfTracker2:
										wideBarY += detectionBarHeight / 3;
										break;
									case LinearBarCodeSymbologyInstruction.BlackHalfDescender2:
										wideBarY += detectionBarHeight * 2 / 3;
										break;
								}

								wideBarSize = new Size(instructionBarWidth, wideBarHeight);
							}
							else {
								// Append the width to the existing wide bar drawing operation
								wideBarSize.Width += instructionBarWidth;
							}
						}
						else if (!wideBarSize.IsEmpty) {
							drawingContext.FillRectangle(barBrush, new Rect(new Point(barStart, wideBarY), wideBarSize));
							wideBarSize = Size.Empty;
						}

						barX += instructionBarWidth;
						break;
				}
			}

			// Without this final flush, a black run that ends the bar data would never be drawn.
			if (!wideBarSize.IsEmpty) {
				drawingContext.FillRectangle(barBrush, new Rect(new Point(barStart, wideBarY), wideBarSize));
				wideBarSize = Size.Empty;
			}

			// Draw the text blocks
			foreach (var textRange in textRanges) {
				var textElement = this.CreateTextBlock(textRange.Text, textRange.SizeAdjust);
				var measuredSize = this.MeasureText(textElement);
				measuredSize = new Size(measuredSize.Width / zoomLevel, measuredSize.Height / zoomLevel);
				switch (this.ValueDisplayStyle) {
					case LinearBarCodeValueDisplayStyle.LeftAligned:
						barX = textRange.X1;
						break;
					case LinearBarCodeValueDisplayStyle.RightAligned:
						barX = textRange.X2 - measuredSize.Width;
						break;
					default:
						barX = textRange.X1 + (textRange.X2 - textRange.X1 - measuredSize.Width) / 2;
						break;
				}
				// Text sits on the bottom edge of the bounds, inside the band that the shortened
				// bars leave free.
				drawingContext.DrawText(textElement, new Point(barX, bounds.Y + bounds.Height - measuredSize.Height));
			}

			// Draw watermark
			var watermarkText = QuaneniaSoftware.Products.QuaneniaLicenseManager.GetWatermarkText(licenseType.HasValue ? licenseType.Value : QuaneniaSoftware.Products.AssemblyLicenseType.InternalUse);
			if ((watermarkText != null) && (!DesignMode.DesignModeEnabled)) {
				var watermarkTextElement = this.CreateTextBlock(watermarkText, 0);
				watermarkTextElement.FontSize = this.FontSize * 0.75;
				var measuredSize = this.MeasureText(watermarkTextElement);
				watermarkTextElement.Opacity = 0.85;
				barX = bounds.X + (bounds.Width * zoomLevel - measuredSize.Width) / 2;
				drawingContext.FillRectangle(Color.FromArgb(0xE0, 0xFF, 0xFF, 0xFF), new Rect(barX / zoomLevel - 2, bounds.Y / zoomLevel, measuredSize.Width / zoomLevel + 4, measuredSize.Height / zoomLevel));
				drawingContext.DrawText(watermarkTextElement, new Point(barX / zoomLevel, bounds.Y / zoomLevel));
			}
		}

		/// <summary>
		/// Gets or sets how the barcode value should be displayed.
		/// </summary>
		public LinearBarCodeValueDisplayStyle ValueDisplayStyle {
			get { return (LinearBarCodeValueDisplayStyle)GetValue(ValueDisplayStyleProperty); }
			set { SetValue(ValueDisplayStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the amount of negative offset to apply vertically to the gap underneath the value text, if there is a gap underneath where the text displays.
		/// Text is often smaller than the entire bar height, and this differenece is considered the intrusion gap.
		/// This value allows for a negative offset to adjust how much where vertically within the intrusion gap height (if any) the smaller bars should render.
		/// </summary>
		public double ValueIntrusionOffset {
			get { return (double)GetValue(ValueIntrusionOffsetProperty); }
			set { SetValue(ValueIntrusionOffsetProperty, value); }
		}
		
	}

}
