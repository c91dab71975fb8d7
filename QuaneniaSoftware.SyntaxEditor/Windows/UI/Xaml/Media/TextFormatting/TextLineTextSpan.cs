namespace Windows.UI.Xaml.Media.TextFormatting {
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Runtime.InteropServices;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Documents;
	using Windows.UI.Xaml.Media;

	/// <summary>
	/// A <see cref="TextLineSpanBase" /> for non-whitespace text.
	/// </summary>
	internal class TextLineTextSpan: TextLineSpanBase {

		/// <summary>
		/// Reused for every per-inline measurement so hit testing doesn't create a TextBlock per
		/// call. Its inlines are replaced each time it measures.
		/// </summary>
		private TextBlock cachedMeasureTextBlock;
		/// <summary>
		/// The typeface state this measure block was last set up for. CreateMeasureTextBlock
		/// compares it to decide whether the font properties must be copied again.
		/// </summary>
		private Boolean cachedMeasureTextBlockIsDefaultTypeface;
		/// <summary>
		/// Total characters across all inlines. This includes the length of a terminator inline,
		/// even though its Run is given no text.
		/// </summary>
		private Int32 charCount;
		private Double defaultFontSize;
		private Brush defaultForeground;
		private QuaneniaSoftware.Compatibility.TypefaceEx defaultTypeface;
		private Boolean hasLineTerminator;
		/// <summary>
		/// Entry i is the span-relative index of the first character of inline i. Entries are
		/// appended in ascending order, so the list can be binary searched.
		/// </summary>
		private List<Int32> inlineCharIndices = new List<Int32>();
		private List<Int32> inlineIsCustomTypefaces;
		/// <summary>
		/// The span-relative left edge of each inline, filled lazily. Its count can trail
		/// inlineCharIndices until EnsureInlineXLocations catches up.
		/// </summary>
		private List<Double> inlineXLocations;
		private TextBlock textBlock;
		private InlineCollection textBlockInlines;
		/// <summary>
		/// Null means stale; Width and Height remeasure on their next access.
		/// </summary>
		private Double? totalWidth;
		private Double? totalHeight;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextLineTextSpan" /> class.
		/// </summary>
		/// <param name="charIndex">The index of the first character.</param>
		/// <param name="textFormattingMode">The <see cref="TextFormattingMode" /> value to use with underlying <see cref="TextBlock" />
		/// instances.</param>
		/// <param name="x">The X-offset within the line.</param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <paramref name="charIndex" /> is less than zero.
		/// -or-
		/// <paramref name="x" /> is less than zero.
		/// </exception>
		public TextLineTextSpan(Int32 charIndex, Double x, TextFormattingMode textFormattingMode): base(charIndex, x) {
			this.textBlock = new TextBlock();
			this.textBlockInlines = this.textBlock.Inlines;

			TextOptions.SetTextFormattingMode(this.textBlock, textFormattingMode);
			
			// Set left if needed
			if (x > 0) Canvas.SetLeft(this.textBlock, x);
		}

		/// <summary>
		///  Searches the <see cref="inlineCharIndices" /> list for the specified starting character index for
		/// an inline and, if not found, returns a lower index.
		/// </summary>
		/// <param name="charIndex">The index of the first character to search for.</param>
		/// <returns>The resulting index within the list.</returns>
		private Int32 BinarySearchCharIndex(Int32 charIndex) {
			// When there is no exact match, BinarySearch returns the complement of the next larger
			// entry. With starts [0, 5, 12], charIndex 7 gives ~2, and since 7 < 12 the result is
			// 1, the inline starting at 5.
			Int32 index = this.inlineCharIndices.BinarySearch(charIndex);
			if (index < 0) {
				// The clamp is needed because the complement equals Count for values past the last
				// start. With charIndex 20 it stays 2, the last inline.
				index = Math.Min(~index, this.inlineCharIndices.Count - 1);
				if (charIndex < this.inlineCharIndices[index]) index--;
			}
			return index;
		}

		/// <summary>
		///  Searches the <see cref="inlineXLocations" /> list for the specified X-location for
		/// an inline and, if not found, returns a lower index.
		/// </summary>
		/// <param name="x">The distance for a character.</param>
		/// <returns>The resulting index within the list.</returns>
		private Int32 BinarySearchXLocation(Double x) {
			this.EnsureInlineXLocations();

			Int32 index = this.inlineXLocations.BinarySearch(x);
			if (index < 0) {
				index = Math.Min(~index, this.inlineXLocations.Count - 1);
				if (x < this.inlineXLocations[index]) index--;
			}
			return index;
		}

		/// <summary>
		/// Creates or resets a <see cref="TextBlock" /> used for measurement.
		/// </summary>
		/// <param name="inlineIndex">The index of the inline.</param>
		/// <param name="text">The resulting text for the inline.</param>
		/// <returns>A <see cref="TextBlock" /> instance.</returns>
		private TextBlock CreateMeasureTextBlock(Int32 inlineIndex, out String text) {
			// The cast relies on every inline being a Run, which AddInline guarantees.
			Run run = (Run)this.textBlockInlines[inlineIndex];
			text = run.Text;
			Boolean isDirty = true;
			
			// Get is default typeface
			Boolean isDefaultTypeface = this.GetInlineIsDefaultTypeface(inlineIndex);
			
			// Create text block
			if (this.cachedMeasureTextBlock == null) {
				this.cachedMeasureTextBlock = new TextBlock();
				TextOptions.SetTextFormattingMode(this.cachedMeasureTextBlock, TextOptions.GetTextFormattingMode(this.textBlock));
			}
			else {
				// An existing block keeps its fonts only when both this inline and the previous
				// setup report the default typeface. Otherwise the fonts are copied again from the
				// Run.
				isDirty = (!isDefaultTypeface || (isDefaultTypeface != this.cachedMeasureTextBlockIsDefaultTypeface));
			}
			
			// Update cached text block
			if (isDirty) {
				this.cachedMeasureTextBlockIsDefaultTypeface = isDefaultTypeface;
				this.cachedMeasureTextBlock.FontFamily = run.FontFamily;
				this.cachedMeasureTextBlock.FontStretch = run.FontStretch;
				this.cachedMeasureTextBlock.FontSize = run.FontSize;
				this.cachedMeasureTextBlock.FontStyle = run.FontStyle;
				this.cachedMeasureTextBlock.FontWeight = run.FontWeight;
			}

			// Return the cached text block
			return this.cachedMeasureTextBlock;
		}

		/// <summary>
		/// Ensures the x-locations are set for each run.
		/// </summary>
		private void EnsureInlineXLocations() {
			// Returns early once every inline has an x location.
			if ((this.inlineXLocations != null) && (this.inlineXLocations.Count == this.inlineCharIndices.Count)) return;
			
			if (this.inlineXLocations == null) this.inlineXLocations = new List<Double>();

			Int32 indicesCount = this.inlineCharIndices.Count;
			Double x = 0;
			String text;
			if (this.inlineXLocations.Count > 0) {
				Int32 lastIndex = this.inlineXLocations.Count - 1;
				TextBlock lastTextBlock = this.CreateMeasureTextBlock(lastIndex, out text);
				x = this.inlineXLocations[lastIndex] + TextLineTextSpan.GetDistanceFromCharacterHit(lastTextBlock, text ?? String.Empty, (text ?? String.Empty).Length);
			}
			// Starts after the inlines that were already measured, so appending inlines doesn't
			// remeasure earlier ones.
			for (Int32 i = this.inlineXLocations.Count; i < indicesCount; i++) {
				TextBlock measureTextBlock = this.CreateMeasureTextBlock(i, out text);
				measureTextBlock.Inlines.Clear();
				// A plain Run is used so the font copied onto the measure block applies.
				measureTextBlock.Inlines.Add(new Run { Text = text });
				// An unbounded size prevents wrapping, so ActualWidth is the full width of the
				// run.
				measureTextBlock.Measure(new Size(Double.MaxValue, Double.MaxValue));
				// Each location is the sum of the widths measured before it in this loop. For
				// example, widths 30 and 12 give 0 and 30, and the running x ends at 42.
				this.inlineXLocations.Add(x);
				x += measureTextBlock.ActualWidth;
			}
		}
		
		/// <summary>
		/// Gets a value indicating if the specified text block uses the default typeface.
		/// </summary>
		/// <param name="inlineIndex">The index of the inline to evaluate.</param>
		/// <returns><see langword="true" /> if the inline uses the default typeface; otherwise, <see langword="false" />.</returns>
		private Boolean GetInlineIsDefaultTypeface(Int32 inlineIndex) {
			// No list means no inline was ever marked, which counts as the default typeface.
			if (this.inlineIsCustomTypefaces == null) return true;
			
			Int32 index = this.inlineIsCustomTypefaces.BinarySearch(inlineIndex);
			return ((index >= 0) && (index < this.inlineIsCustomTypefaces.Count));
		}

		/// <summary>
		/// Removes a number of characters from the last run in the span.
		/// </summary>
		/// <param name="charsToRemove">The number of characters to remove.</param>
		/// <returns>The number of characters removed.</returns>
		private Int32 RemoveCharactersFromLastInline(Int32 charsToRemove) {
			// Nothing is removed for a non-positive count or an empty span. A request for exactly
			// one character on a span with a line terminator also removes nothing.
			if ((charsToRemove <= 0) || (this.inlineCharIndices.Count == 0) || ((charsToRemove == 1) && this.hasLineTerminator)) return 0;

			this.totalWidth = null;
			this.totalHeight = null;

			Int32 inlineIndex = this.inlineCharIndices.Count - 1;
			// Clamped to the last inline's start, so one call never reaches into an earlier
			// inline, and TrimToX loops for the rest. For example, last start 10, charCount 14 and
			// a request for 6 remove the whole inline and report 4.
			Int32 newCharCount = Math.Max(this.inlineCharIndices[inlineIndex], this.charCount - charsToRemove);
			if (newCharCount == this.inlineCharIndices[inlineIndex]) {
				// Remove entire inline
				charsToRemove = this.charCount - newCharCount;
				this.charCount = newCharCount;
				// The flag is cleared whenever the last inline is removed whole.
				this.hasLineTerminator = false;

				this.inlineCharIndices.RemoveAt(inlineIndex);
				if ((this.inlineIsCustomTypefaces != null) && (inlineIndex < this.inlineIsCustomTypefaces.Count)) this.inlineIsCustomTypefaces.RemoveAt(inlineIndex);
				// Guarded because x locations may not have been computed for this inline yet.
				if ((this.inlineXLocations != null) && (inlineIndex < this.inlineXLocations.Count)) this.inlineXLocations.RemoveAt(inlineIndex);
				if (inlineIndex < this.textBlock.Inlines.Count) this.textBlock.Inlines.RemoveAt(inlineIndex);
			}
			else {
				// Remove partial inline
				this.charCount -= charsToRemove;
				if (inlineIndex < this.textBlock.Inlines.Count) {
					Run textBlockInline = this.textBlock.Inlines[inlineIndex] as Run;
					if (textBlockInline != null) {
						Int32 newInlineTextLength = newCharCount - this.inlineCharIndices[inlineIndex];
						// Keeps the leading part of the run; the length is relative to the
						// inline's own start.
						if (newInlineTextLength > 0) textBlockInline.Text = textBlockInline.Text.Substring(0, newInlineTextLength);
					}
				}
			}

			return charsToRemove;
		}
		
		/// <summary>
		/// Marks the specified inline as using a custom typeface.
		/// </summary>
		/// <param name="inlineIndex">The index of the inline.</param>
		private void SetInlineIsCustomTypeface(Int32 inlineIndex) {
			if (this.inlineIsCustomTypefaces == null) this.inlineIsCustomTypefaces = new List<Int32>();
			if (this.GetInlineIsDefaultTypeface(inlineIndex)) this.inlineIsCustomTypefaces.Add(inlineIndex);
		}
		
		/// <summary>
		/// Updates the total size of the <see cref="TextBlock" />.
		/// </summary>
		private void UpdateTotalSize() {
			// A COMException from Measure is ignored, and whatever ActualWidth and ActualHeight
			// the block already has are cached.
			try {
				this.textBlock.Measure(new Size(Double.MaxValue, Double.MaxValue));
			}
			catch (COMException) {}
			
			this.totalWidth = this.textBlock.ActualWidth;
			this.totalHeight = this.textBlock.ActualHeight;
		}

		/// <summary>
		/// Adds a text inline that has the specified properties.
		/// </summary>
		/// <param name="properties">The <see cref="TextRunProperties" />.</param>
		/// <param name="text">The text.</param>
		/// <returns><see langword="true" /> if the inline could not be added because wrapping should be applied; otherwise, <see langword="false" />.</returns>
		/// <remarks>
		/// To support SL, SL compatible Xaml features and property values should be used only.
		/// </remarks>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Windows.Documents.Run.set_Text(System.String)")]
		public Boolean AddInline(TextRunProperties properties, String text) {
			Run inline = new Run();
			// The text must be non-empty, because text[0] throws on an empty string. A terminator
			// inline gets an empty Run, but its length still advances charCount.
			if (text[0] == '\n') {
				this.hasLineTerminator = true;
			}
			else {
				// Replacing spaces with U+00A0 keeps the length the same, so character indices are
				// unchanged.
				if (text.IndexOf(' ') != -1) text = text.Replace(' ', '\u00A0');
				inline.Text = text;
			}

			QuaneniaSoftware.Compatibility.TypefaceEx typeface = properties.Typeface;
			// The first inline sets the defaults on the TextBlock itself. Later inlines only set
			// values that differ from those defaults.
			if (this.defaultTypeface == null) {
				this.defaultTypeface = typeface;
				this.defaultFontSize = properties.FontRenderingEmSize;
				this.defaultForeground = properties.ForegroundBrush;
				this.textBlock.FontFamily = typeface.FontFamily;
				if (typeface.Stretch != Windows.UI.Text.FontStretch.Normal) this.textBlock.FontStretch = typeface.Stretch;
				if (typeface.Style != Windows.UI.Text.FontStyle.Normal) this.textBlock.FontStyle = typeface.Style;
				if (Windows.UI.Text.FontWeights.Normal.Equals(typeface.Weight) == false) this.textBlock.FontWeight = typeface.Weight;
				this.textBlock.FontSize = this.defaultFontSize;
				if (this.defaultForeground != null) this.textBlock.Foreground = this.defaultForeground;
			}
			else {
				Brush inlineForeground = properties.ForegroundBrush;
				// Compared by reference: a brush equal to the default but a different instance is
				// still applied.
				if ((inlineForeground != null) && (inlineForeground != this.defaultForeground)) inline.Foreground = inlineForeground;
			}
			
			// The reference check is cheap; Equals then catches distinct but equal typefaces.
			if ((typeface != this.defaultTypeface) && (typeface.Equals(this.defaultTypeface) == false)) {
				inline.FontFamily = typeface.FontFamily;
				inline.FontStretch = typeface.Stretch;
				inline.FontStyle = typeface.Style;
				inline.FontWeight = typeface.Weight;
				// Count is read before the Add below, so it is the index this inline will get.
				this.SetInlineIsCustomTypeface(this.textBlockInlines.Count);
			}

			if (properties.FontRenderingEmSize != this.defaultFontSize) {
				inline.FontSize = properties.FontRenderingEmSize;
				this.SetInlineIsCustomTypeface(this.textBlockInlines.Count);
			}

			this.textBlockInlines.Add(inline);
			this.inlineCharIndices.Add(this.charCount);
			this.charCount += text.Length;

			this.totalWidth = null;
			this.totalHeight = null;

			// Always false; wrapping is applied afterwards through TrimToX.
			return false;
		}

		/// <summary>
		/// Appends text bounds to the specified <see cref="List{T}" /> of Y-offsets.
		/// </summary>
		/// <param name="boundsList">The <see cref="List{T}" /> of Y-offsets.</param>
		/// <param name="height">The height of the text block, available to the layout manager.</param>
		/// <param name="charIndex">The index of the first character.</param>
		/// <param name="count">The number of characters.</param>
		public sealed override void AppendTextBounds(List<TextBounds> boundsList, Double height, Int32 charIndex, Int32 count) {
			// Converts the requested range to span-relative values. Span start 10 with charIndex 7
			// and count 5 gives alteredCharIndex 3, so charIndex becomes 0 and count becomes 2.
			Int32 alteredCharIndex = this.StartCharIndex - charIndex;
			if (alteredCharIndex >= 0) {
				charIndex = 0;
				count = Math.Min(this.charCount, Math.Max(0, count - alteredCharIndex));
			}
			else {

				charIndex -= this.StartCharIndex;
				count = Math.Min(this.charCount, count);
			}

			Double beginX, endX;
			// A start at or past the end yields a zero-width bound at the span's right edge.
			if (charIndex >= this.charCount) {
				beginX = this.Width;
				endX = beginX;
			}
			else {
				this.EnsureInlineXLocations();
				
				String text;
				Int32 inlineIndex = this.BinarySearchCharIndex(charIndex);
				TextBlock measureTextBlock = this.CreateMeasureTextBlock(inlineIndex, out text);
				beginX = this.inlineXLocations[inlineIndex] + TextLineTextSpan.GetDistanceFromCharacterHit(measureTextBlock, text, charIndex - this.inlineCharIndices[inlineIndex]);

				if (count > 0) {
					Int32 endInlineIndex = this.BinarySearchCharIndex(charIndex + count);
					// The measure block is set up again only when the end falls in a different
					// inline.
					if (inlineIndex != endInlineIndex) measureTextBlock = this.CreateMeasureTextBlock(endInlineIndex, out text);
					endX = this.inlineXLocations[endInlineIndex] + TextLineTextSpan.GetDistanceFromCharacterHit(measureTextBlock, text, charIndex + count - this.inlineCharIndices[endInlineIndex]);
				}
				else {
					endX = beginX;
				}
			}

			// Bounds always cover the full height passed in and always flow left to right.
			boundsList.Add(new TextBounds(this.StartX + beginX, 0, endX - beginX, height, FlowDirection.LeftToRight));
		}

		/// <summary>
		/// Returns the <see cref="CharacterHit" /> corresponding to the distance relative to the beginning of the line from its specified X-offset.
		/// </summary>
		/// <param name="x">The distance from which to match a character hit.</param>
		/// <returns>A <see cref="CharacterHit" /> instance.</returns>
		public sealed override CharacterHit GetCharacterHitFromDistance(Double x) {
			this.EnsureInlineXLocations();

			// The distance is made span-relative here and inline-relative after the search.
			x -= this.StartX;
			
			Int32 inlineIndex = this.BinarySearchXLocation(x);
			x -= this.inlineXLocations[inlineIndex];

			String text;
			TextBlock measureTextBlock = this.CreateMeasureTextBlock(inlineIndex, out text);

			// Perform a binary search within the text block to find the character index
			Int32 beginIndex = 0;
			// Binary search over prefix lengths 0 to text.Length, whose measured widths grow with
			// length.
			Int32 endIndex = text.Length;
			Int32 charIndex;
			Double distance;
			do {
				// Determine the middle value and extract it from the list
				charIndex = (beginIndex + endIndex) / 2;
				distance = GetDistanceFromCharacterHit(measureTextBlock, text, charIndex);

				if (x > distance)
					beginIndex = charIndex + 1;
				else if (x == distance)
					break;
				else
					endIndex = charIndex - 1;
			} while (beginIndex <= endIndex);

			// If x falls short of the last measured prefix, the index steps back one so the hit is
			// the character x lies within. It never goes below 0.
			if (x < distance) charIndex = Math.Max(0, charIndex - 1);

			// The trailing length is always 0.
			return new CharacterHit(this.StartCharIndex + this.inlineCharIndices[inlineIndex] + charIndex, 0);
		}

		/// <summary>
		/// Returns the distance from the beginning of the line after the specified <see cref="CharacterHit" /> is reached.
		/// </summary>
		/// <param name="charIndex">The index of the character.</param>
		/// <returns>The distance from the beginning of the line.</returns>
		public sealed override Double GetDistanceFromCharacterHit(Int32 charIndex) {
			this.EnsureInlineXLocations();

			charIndex -= this.StartCharIndex;
			
			Int32 inlineIndex = this.BinarySearchCharIndex(charIndex);

			String text;
			TextBlock measureTextBlock = this.CreateMeasureTextBlock(inlineIndex, out text);

			Double x = this.inlineXLocations[inlineIndex] + TextLineTextSpan.GetDistanceFromCharacterHit(measureTextBlock, text, charIndex - this.inlineCharIndices[inlineIndex]);
			return this.StartX + x;
		}
		
		/// <summary>
		/// Gets the distance of the next character to the X-offset of the line.
		/// </summary>
		/// <param name="measureTextBlock">The measure <see cref="TextBlock" /> to use.</param>
		/// <param name="text">The text the <paramref name="measureTextBlock" /> is measuring.</param>
		/// <param name="charIndex">The index of the character to get the distance for.</param>
		/// <returns>The number of pixels the next character is from the X-offset of the line.</returns>
		public static Double GetDistanceFromCharacterHit(TextBlock measureTextBlock, String text, Int32 charIndex) {
			// The index is clamped to [0, text.Length], so negative or past-end indices measure an
			// empty prefix or the whole text.
			text = text.Substring(0, Math.Max(0, Math.Min(text.Length, charIndex)));

			// The block is shared, so its previous contents are overwritten on every call.
			measureTextBlock.Inlines.Clear();
			measureTextBlock.Inlines.Add(new Run { Text = text });
			measureTextBlock.Measure(new Size(Double.MaxValue, Double.MaxValue));

			return measureTextBlock.ActualWidth;
		}
		
		/// <summary>
		/// Gets a tuple containing the leading and trailing edge distance of the specified character.
		/// </summary>
		/// <param name="charIndex">The index to retrieve the distance range for.</param>
		/// <returns>A tuple containing the leading and trailing edge distances.</returns>
		public sealed override Tuple<Double, Double> GetDistanceRange(Int32 charIndex) {
			this.EnsureInlineXLocations();

			charIndex -= this.StartCharIndex;
			
			Int32 inlineIndex = this.BinarySearchCharIndex(charIndex);

			String text;
			TextBlock measureTextBlock = this.CreateMeasureTextBlock(inlineIndex, out text);

			Double x1 = this.inlineXLocations[inlineIndex] + TextLineTextSpan.GetDistanceFromCharacterHit(measureTextBlock, text, charIndex - this.inlineCharIndices[inlineIndex]);
			// The trailing edge is the width of the prefix one character longer. At the inline's
			// last character this is the whole inline width.
			Double x2 = this.inlineXLocations[inlineIndex] + TextLineTextSpan.GetDistanceFromCharacterHit(measureTextBlock, text, charIndex - this.inlineCharIndices[inlineIndex] + 1);

			return new Tuple<Double, Double>(this.StartX + x1, this.StartX + x2);
		}

		/// <summary>
		/// Gets a value indicating if the span contains a line terminator.
		/// </summary>
		/// <value><see langword="true" /> if the span contains a line terminator; otherwise, <see langword="false" />.</value>
		public sealed override Boolean HasLineTerminator {
			get { return this.hasLineTerminator; }
		}

		/// <summary>
		/// Gets the height of the span.
		/// </summary>
		/// <value>The height of the span.</value>
		public sealed override Double Height {
			get {
				if (this.totalHeight == null) this.UpdateTotalSize();
				return this.totalHeight.Value;
			}
		}
		
		/// <summary>
		/// Splits the span into smaller runs to support BiDi rendering.
		/// </summary>
		/// <returns>An <see cref="IEnumerable{T}" />.</returns>
		/// <remarks>This method is unused in WinRT.</remarks>
		public IEnumerable<TextLineTextSpan> SplitForBiDi() {
			return new[] { this };
		}
		
		/// <summary>
		/// Gets the text the current object represents.
		/// </summary>
		/// <value>The text the current object represents.</value>
		public sealed override String Text {
			get { return this.textBlock.Text; }
		}
		
		/// <summary>
		/// Trims the span to the specified total width, properly ensuring wrapping at word boundaries if possible.
		/// </summary>
		/// <param name="maxX">The maximum X-offset.</param>
		/// <param name="requiresSomeText">Whether there must be some characters left after trimming.</param>
		/// <param name="breakFinder">A <see cref="TextWrapWordBreakFinder" /> instance.</param>
		/// <returns>The number of characters removed.</returns>
		public Int32 TrimToX(Double maxX, Boolean requiresSomeText, TextWrapWordBreakFinder breakFinder) {
			// Only a span that extends past maxX is trimmed.
			if (maxX < this.EndX) {
				Int32 trimIndex = 0;
				// If maxX is at or before StartX, trimIndex stays 0 and everything is removed
				// unless requiresSomeText is set.
				if (maxX > this.StartX) {
					CharacterHit characterHit = this.GetCharacterHitFromDistance(maxX);
					trimIndex = Math.Max(0, characterHit.FirstCharacterIndex - this.StartCharIndex);
				}

				// Check for break finder
				if ((breakFinder != null) && (this.hasLineTerminator == false)) {
					String text = this.Text;
					// Searches from one past the hit, clamped into the text, so a break directly
					// after the hit character is found.
					Int32 wordStartIndex = breakFinder.FindCurrentWordStart(this.Text, Math.Max(0, Math.Min(text.Length - 1, trimIndex + 1)));
					// When text is required, a word start of 0 is ignored. The break then falls
					// mid-word rather than leaving the span empty.
					if ((requiresSomeText == false) || (wordStartIndex > 0)) {
						// The trim point never moves past the hit position.
						trimIndex = Math.Max(0, Math.Min(trimIndex, wordStartIndex));
					}
				}

				if ((requiresSomeText == false) || (trimIndex > 0)) {
					Int32 charsToTrim = this.charCount - trimIndex;

					// Each call removes at most the last inline. The loop repeats until the count
					// is met, the span is empty, or nothing more can be removed.
					Int32 charsTrimmed = this.RemoveCharactersFromLastInline(charsToTrim);
					Int32 totalCharsTrimmed = charsTrimmed;
					charsToTrim = Math.Max(0, charsToTrim - charsTrimmed);

					while ((this.charCount > 0) && (charsToTrim > 0) && (charsTrimmed > 0)) {
						charsTrimmed = this.RemoveCharactersFromLastInline(charsToTrim);
						totalCharsTrimmed += charsTrimmed;
						charsToTrim = Math.Max(0, charsToTrim - charsTrimmed);
					}

					return (totalCharsTrimmed);
				}
			}

			return 0;
		}

		/// <summary>
		/// Gets the element that is rendered.
		/// </summary>
		/// <value>The <see cref="UIElement" /> that is rendered.</value>
		public sealed override UIElement VisualElement {
			get { return this.textBlock; }
		}

		/// <summary>
		/// Gets the width of the span.
		/// </summary>
		/// <value>The width of the span.</value>
		public sealed override Double Width {
			get {
				if (this.totalWidth == null) this.UpdateTotalSize();
				return this.totalWidth.Value;
			}
		}

		/// <summary>
		/// Gets a value indicating if the span contains any right-to-left flow text.
		/// </summary>
		/// <value>Always <see langword="false" /> under WinRT.</value>
		public Boolean ContainsRtl => false;

		/// <summary>
		/// Gets the index that represents the end of the text range covered by the TextLine formatting object. 
		/// </summary>
		/// <value>The index that represents the end of the text range covered by the <see cref="TextLine" />
		/// formatting object.</value>
		public sealed override Int32 EndCharIndex => this.StartCharIndex + this.charCount;

		/// <summary>
		/// Gets the X-value of the total horizontal distance up to the end of the <see cref="TextLine" />, relative to the origin X-value of the line.
		/// </summary>
		/// <value>The X-value of the total horizontal distance up to the end of the <see cref="TextLine" />, relative to the origin X-value of the line.</value>
		public sealed override Double EndX => this.StartX + this.Width;
	}
}
