namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {

	using QuaneniaSoftware.Compatibility;
	using QuaneniaSoftware.Products.SyntaxEditor;
	using QuaneniaSoftware.Text;
	using TextRange = QuaneniaSoftware.Text.TextRange;
	using QuaneniaSoftware.Text.Tagging;
	using QuaneniaSoftware.Text.Tagging.Implementation;
	using QuaneniaSoftware.Text.Utility;
	using Range = QuaneniaSoftware.Text.Utility.Range;
	using QuaneniaSoftware.UI.Xaml;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Linq;
	using Windows.Foundation;
	using System.Windows.Input;
	using Windows.UI;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;
	using Windows.UI.Xaml.Media.Imaging;
	using Windows.UI.Xaml.Media.TextFormatting;
	using Windows.UI.Xaml.Shapes;
	using Windows.UI.Xaml.Navigation;
	using Windows.UI.Xaml.Documents;
	using Windows.System;

	/// <summary>
	/// Represents a laid out text view line.
	/// </summary>
	internal class TextViewLineLayout : DisposableObject, ITextRangeProvider {

		#region Fields

		private SequencedRunCollection backgroundSequencedStyleRuns;
		private double baseline;
		private IList<TextControlChar> controlChars;
		private bool hasHardLineBreak;
		private Dictionary<object, TextControlChar> tagToControlCharMap;
		private TextLine textLine;
		private TextRange textRange;
		private Size textSize;
		private Range textSourceCharacterRange;
		private Dictionary<int, TextControlChar> textSourceCharacterToControlCharMap;
		private TextViewLineTransform transform;
		private TextViewLineVisual visualBackground;
		private TextViewLineVisual visualForeground;
		private int wordWrapIndex;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TextViewLineLayout"/> class.
		/// </summary>
		/// <param name="wordWrapIndex">Word-wrap index</param>
		/// <param name="startOffset">Start offset of this layout line</param>
		/// <param name="textSourceCharacterIndex">An <see cref="int"/> representing the starting position of the text source that maps to this layout line.</param>
		/// <param name="hasHardLineBreak">Whether or not the last character is a hard line break.</param>
		/// <param name="minHeight">The minimum height.</param>
		/// <param name="textLine">The <see cref="TextLine"/> instance.</param>
		/// <param name="backgroundSequencedStyleRuns">A <see cref="SequencedRunCollection"/> containing the background sequenced style runs for this line.</param>
		/// <param name="layoutGroupControlChars">The control characters (visible control characters along with intra-text spacers) present within the overall layout group.</param>
		internal TextViewLineLayout(int wordWrapIndex, int startOffset, int textSourceCharacterIndex, bool hasHardLineBreak, double minHeight, TextLine textLine, SequencedRunCollection backgroundSequencedStyleRuns, IList<TextControlChar> layoutGroupControlChars) {
			this.wordWrapIndex = wordWrapIndex;
			this.hasHardLineBreak = hasHardLineBreak;
			this.textLine = textLine;
			this.backgroundSequencedStyleRuns = backgroundSequencedStyleRuns;

			// Get size parameters
			textSize = new Size(0, minHeight);
			// The length stays zero when there is no TextLine. In that case the source and view
			// ranges both collapse to their start.
			int textSourceCharacterLength = 0;
			if (textLine != null) {
				// The baseline field is still zero at this point, so the Max only guards against a
				// negative TextLine baseline.
				baseline = Math.Max(baseline, textLine.Baseline);
				textSourceCharacterLength = textLine.Length;
				// The height is the largest of the requested minimum, the line height and the text
				// height. The width includes trailing whitespace so that trailing spaces can still
				// be hit and highlighted.
				textSize = new Size(textLine.WidthIncludingTrailingWhitespace, Math.Max(minHeight, Math.Max(textLine.Height, textLine.TextHeight)));
			}

			// Calculate character index ranges
			this.textSourceCharacterRange = new Range(textSourceCharacterIndex, textSourceCharacterIndex + textSourceCharacterLength);
			int characterDelta = 0;
			if (layoutGroupControlChars != null) {
				// Determine and cache the control chars that exist within the text source line span
				controlChars = new List<TextControlChar>();
				foreach (TextControlChar chr in layoutGroupControlChars) {
					// Only the control chars whose source index lies inside this line's source
					// range are kept. The group list covers the whole layout group, not just this
					// line.
					if (this.textSourceCharacterRange.Contains(chr.TextSourceCharacterIndex))
						controlChars.Add(chr);
				}

				// Calculate the text view character range
				if (controlChars.Count > 0) {
					foreach (TextControlChar chr in controlChars) {
						// Add a lookup entry
						if (this.textSourceCharacterToControlCharMap == null)
							this.textSourceCharacterToControlCharMap = new Dictionary<int, TextControlChar>();
						// Dictionary.Add throws if two control chars share a source index, so each
						// index must carry at most one control char.
						this.textSourceCharacterToControlCharMap.Add(chr.TextSourceCharacterIndex, chr);

						// Update accumulated character delta
						characterDelta += chr.CharacterDelta;

						// Add intra-text spacer tag lookup entry
						if (chr.IntraTextSpacerTagRange != null) {
							if ((chr.IntraTextSpacerTagRange.Tag != null) && (chr.IntraTextSpacerTagRange.Tag.Key != null)) {
								if (this.tagToControlCharMap == null)
									this.tagToControlCharMap = new Dictionary<object, TextControlChar>();
								// The indexer is used here, so a duplicate tag key overwrites the
								// earlier entry and the last control char with that key wins.
								this.tagToControlCharMap[chr.IntraTextSpacerTagRange.Tag.Key] = chr;
							}
						}
					}
				}
				else
					controlChars = null;
			}
			// The view range spans the text source length plus the summed deltas of this line's
			// control chars. Example: a start of 100, a length of 20 and deltas of 3 and -1 give
			// the range 100 to 122.
			this.textRange = new TextRange(startOffset, startOffset + textSourceCharacterLength + characterDelta);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the text bounds for the specified range.
		/// </summary>
		/// <param name="layoutBounds">A <see cref="Rect"/> specifying the bounds of this layout.</param>
		/// <param name="desiredTextSourceCharacterRange">The desired range, in text view character indexes.</param>
		/// <param name="includeLineBreak">Whether or not to include the line break at the end of the line.</param>
		/// <returns>A collection of text bounds.</returns>
		private IList<TextBounds> GetTextBounds(Rect layoutBounds, Range desiredTextSourceCharacterRange, bool includeLineBreak) {

			List<TextBounds> result = new List<TextBounds>();
			
			// Handle an empty TextBounds
			if (desiredTextSourceCharacterRange.Length == 0) {
				var leftOfCharacterHit = textLine.GetDistanceFromCharacterHit(new CharacterHit(desiredTextSourceCharacterRange.Min, 0));
				result.Add(new TextBounds(layoutBounds.Left + leftOfCharacterHit, layoutBounds.Top, 0, layoutBounds.Height, FlowDirection.LeftToRight));
				return result;
			}

			// Normal TextBounds
			TextBounds previousTextBounds = new TextBounds(0, 0, 0, 0, FlowDirection.LeftToRight);
			// When the line break is included, the last character of the range is the terminator.
			// It is measured separately below, because TextLine bounds do not cover it.
			int lengthToUse = Math.Max(0, desiredTextSourceCharacterRange.Length - (includeLineBreak ? 1 : 0));
			if (lengthToUse > 0) {
				IList<TextBounds> textLineBoundsList = textLine.GetTextBounds(desiredTextSourceCharacterRange.Min, lengthToUse);
				foreach (TextBounds textBounds in textLineBoundsList) {
				
					// Create a new TextBounds object that includes the frame offset
					TextBounds newTextBounds = new TextBounds(layoutBounds.Left + textBounds.Left, layoutBounds.Top, textBounds.Width, layoutBounds.Height, textBounds.FlowDirection);

					// If the difference is just a pixel (likely a rounding issue between glyph runs), the bounds will be merged
					if ((previousTextBounds.Width > 0) && (previousTextBounds.MergeWidthIfClose(newTextBounds))) {
						result[result.Count - 1]= previousTextBounds;
					}
					else {
						result.Add(newTextBounds);
						previousTextBounds = newTextBounds;
					}
				}

			}
			
			// Handle line terminator
			if (includeLineBreak) {
				double width = this.textLine.LineTerminatorWidth;
				// The terminator box starts at the left edge of the last character in the range,
				// and its width comes from LineTerminatorWidth.
				var xLocation = layoutBounds.Left + textLine.GetDistanceFromCharacterHit(new CharacterHit(Math.Max(0, desiredTextSourceCharacterRange.Max - 1), 0));
				var newTextBounds = new TextBounds(xLocation, layoutBounds.Top, width, layoutBounds.Height, FlowDirection.LeftToRight);

				if ((previousTextBounds.Width > 0) && (previousTextBounds.MergeWidthIfClose(newTextBounds))) {
					result[result.Count - 1] = previousTextBounds;
				}
				else {
					result.Add(newTextBounds);
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the text source character index at the specified X-coordinate within the text line.
		/// </summary>
		/// <param name="x">The location.</param>
		/// <returns>An <see cref="int"/> representing the text source character index.</returns>
		private int LocationToTextSourceCharacterIndex(double x) {
			var characterHit = textLine.GetCharacterHitFromDistance(x);
			return characterHit.FirstCharacterIndex;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the baseline offset from the top of this text view line bounds to the renderable text line.
		/// </summary>
		/// <value>
		/// The baseline offset from the top of this text view line bounds to the renderable text line.
		/// </value>
		public double Baseline {
			get {
				// This requires Transform to have been assigned; the getter reads it without a
				// null check.
				return transform.TopMargin + baseline;
			}
		}

		/// <summary>
		/// Gets the character index that maps to the end of the <see cref="TextViewLineLayout" />.
		/// </summary>
		/// <value>
		/// The end character index of the <see cref="TextViewLineLayout" />.
		/// </value>
		public int EndOffset {
			get {
				return textRange.EndOffset;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this text view line includes a hard line break.
		/// </summary>
		/// <value>
		/// <c>true</c> if this text view line includes a hard line break; otherwise, <c>false</c>.
		/// </value>
		public bool HasHardLineBreak {
			get {
				return hasHardLineBreak;
			}
		}

		/// <summary>
		/// Gets the size of this text view line.
		/// </summary>
		/// <value>
		/// The size of this text view line.
		/// </value>
		public Size Size {
			get {
				// The height is rounded up so that stacked lines land on whole pixels after the
				// transform margins are added.
				return new Size(textSize.Width, Math.Ceiling(transform.TopMargin + textSize.Height + transform.BottomMargin));
			}
		}

		/// <summary>
		/// Gets the character index that maps to the start of the <see cref="TextViewLineLayout" />.
		/// </summary>
		/// <value>
		/// The start character index of the <see cref="TextViewLineLayout" />.
		/// </value>
		public int StartOffset {
			get {
				return textRange.StartOffset;
			}
		}

		/// <summary>
		/// Gets the text range of this text view line.
		/// </summary>
		/// <value>
		/// The text range of this text view line.
		/// </value>
		public TextRange TextRange {
			get {
				return textRange;
			}
		}

		/// <summary>
		/// Gets the text source character range.
		/// </summary>
		/// <value>
		/// The text source character range.
		/// </value>
		public Range TextSourceCharacterRange {
			get {
				return textSourceCharacterRange;
			}
		}

		/// <summary>
		/// Gets or sets the transform that positions this text view line vertically.
		/// </summary>
		/// <value>
		/// The transform that positions this text view line vertically.
		/// </value>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public TextViewLineTransform Transform {
			get {
				return transform;
			}
			set {
				transform = value;
			}
		}

		/// <summary>
		/// Gets the visual background.
		/// </summary>
		/// <value>
		/// The visual background.
		/// </value>
		public TextViewLineVisual VisualBackground {
			get {
				if (visualBackground == null) {
					// The background visual is created only when style runs exist, so this getter
					// may return null. It requires backgroundSequencedStyleRuns to be non-null.
					if (backgroundSequencedStyleRuns.Count > 0)
						visualBackground = new TextViewLineBackgroundVisual(this);
				}
				return visualBackground;
			}
		}

		/// <summary>
		/// Gets the visual foreground.
		/// </summary>
		/// <value>
		/// The visual foreground.
		/// </value>
		public TextViewLineVisual VisualForeground {
			get {
				if (visualForeground == null)
					visualForeground = new TextViewLineForegroundVisual(this);
				return visualForeground;
			}
		}

		/// <summary>
		/// Gets the index of the word-wrap.
		/// </summary>
		/// <value>
		/// The index of the word-wrap.
		/// </value>
		public int WordWrapIndex {
			get {
				return wordWrapIndex;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Applies a text range delta after document modifications have propagated into the line.
		/// </summary>
		public void ApplyTextRangeDelta(int delta) {
			textRange = new TextRange(textRange.StartOffset + delta, textRange.EndOffset + delta);
		}

		/// <summary>
		/// Disposes of resources used by the object.
		/// </summary>
		/// <param name="disposing"><b>true</b> if called via <see cref="Dispose()"/>; <b>false</b> if called via the finalizer.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (visualBackground != null) {
					visualBackground.Dispose();
					visualBackground = null;
				}

				if (visualForeground != null) {
					visualForeground.Dispose();
					visualForeground = null;
				}

				// The TextLine is disposed last, after both visuals that draw from it have been
				// released.
				if (textLine != null) {
					textLine.Dispose();
					textLine = null;
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns the <see cref="Rect"/> inside which this text view line is laid out.
		/// </summary>
		/// <returns>
		/// The <see cref="Rect"/> inside which this text view line is laid out.
		/// </returns>
		public Rect GetBounds() {
			TextViewLineVisual visual = this.VisualForeground;
			Size size = this.Size;
			return new Rect(0, visual.Y, size.Width, size.Height);
		}

		/// <summary>
		/// Returns the text bounds for the specified character.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> that is requesting the bounds.</param>
		/// <param name="offset">The offset into the source text.</param>
		/// <param name="virtualSpaceCharacters">The number of virtual space characters.</param>
		/// <returns>A <see cref="TextBounds"/> instance specifying the bounds of the specified character.</returns>
		public TextBounds GetCharacterBounds(ITextView view, int offset, int virtualSpaceCharacters) {
			Rect bounds = this.GetBounds();
			if (bounds.IsEmpty)
				return TextBounds.Empty;

			int adjustedStartOffset = textRange.StartOffset;
			int adjustedEndOffset = textRange.EndOffset;

			// With a hard line break and virtual space, the offset is clamped one short of the
			// end. Virtual space is then measured from the last real character instead of from the
			// terminator.
			int charsToReduce = ((hasHardLineBreak) && (virtualSpaceCharacters > 0) ? 1 : 0);
			offset = Math.Max(adjustedStartOffset, Math.Min(adjustedEndOffset - charsToReduce, offset));

			int textSourceCharacterIndex = this.OffsetToTextSourceCharacterIndex(offset);
			// The line break is included only when the character at this index is the line's final
			// source character.
			bool includeLineBreak = (hasHardLineBreak) && (textSourceCharacterIndex + 1 == textSourceCharacterRange.Max);
			IList<TextBounds> boundsList = this.GetTextBounds(bounds, new Range(textSourceCharacterIndex, textSourceCharacterIndex + 1), includeLineBreak);
			if (boundsList.Count > 0) {
				TextBounds result = boundsList[0];
				// The post-decrement means the first virtual space column adds no extra space
				// width. Example: with 3 virtual spaces, the box moves to Right plus 2 space
				// widths.
				if (virtualSpaceCharacters-- > 0)
					result = new TextBounds(result.Right + virtualSpaceCharacters * view.SyntaxEditor.SpaceWidth, result.Y, result.Width, result.Height, result.FlowDirection);
				return result;
			}

			// This is reached only when the TextLine returns no bounds for a one-character range.
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, SR.GetString(SRName.ExUnableToRetrieveTextBoundsForOffset), offset));
		}

		/// <summary>
		/// Returns the text bounds for the specified intra-text spacer tag key.
		/// </summary>
		/// <param name="tagKey">The target intra-text spacer tag key.</param>
		/// <returns>A <see cref="TextBounds"/> instance specifying the bounds of the specified character.</returns>
		public TextBounds GetIntraTextSpacerBounds(object tagKey) {
			TextControlChar controlChar;
			if ((tagToControlCharMap != null) && (tagToControlCharMap.TryGetValue(tagKey, out controlChar))) {
				var bounds = GetBounds();
				if (bounds.IsEmpty)
					return TextBounds.Empty;

				var boundsList = GetTextBounds(bounds, new Range(controlChar.TextSourceCharacterIndex, controlChar.TextSourceCharacterIndex + 1), false);
				if (boundsList.Count > 0)
					return boundsList[0];
			}
			return TextBounds.Empty;
		}

		/// <summary>
		/// Returns any intra-text spacer tag at a specified text source character index.
		/// </summary>
		/// <param name="textSourceCharacterIndex">The text source character index.</param>
		/// <returns>The <see cref="TagSnapshotRange{TTag}" />, if any, that maps to the specified text source character index.</returns>
		public TagSnapshotRange<IIntraTextSpacerTag> GetIntraTextSpacerTag(int textSourceCharacterIndex) {
			TextControlChar controlChar;
			if ((textSourceCharacterToControlCharMap != null) && (textSourceCharacterToControlCharMap.TryGetValue(textSourceCharacterIndex, out controlChar)) && (controlChar.IntraTextSpacerTagRange != null) && (controlChar.IntraTextSpacerTagRange.Tag != null))
				return controlChar.IntraTextSpacerTagRange;
			return null;
		}

		/// <summary>
		/// Returns text taggers of the specified type that exist within the contained text.
		/// </summary>
		/// <typeparam name="TTag">The specified tag type.</typeparam>
		/// <returns>All intra-text spacer tags of a specified type.</returns>
		public IEnumerable<TagSnapshotRange<TTag>> GetIntraTextSpacerTags<TTag>() where TTag : IIntraTextSpacerTag {
			if (controlChars != null) {
				foreach (TextControlChar controlChar in controlChars) {
					if ((controlChar.IntraTextSpacerTagRange != null) && (controlChar.IntraTextSpacerTagRange.Tag != null) && (controlChar.IntraTextSpacerTagRange.Tag.GetType() == typeof(TTag)))
						yield return new TagSnapshotRange<TTag>(controlChar.IntraTextSpacerTagRange.SnapshotRange, (TTag)controlChar.IntraTextSpacerTagRange.Tag);
				}
			}
		}

		/// <summary>
		/// Returns the text bounds for a specified offset range.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> that is requesting the bounds.</param>
		/// <param name="requestedTextRange">The target text range.</param>
		/// <param name="startVirtualSpaceCharacters">The first virtual space character for which to return bounds.</param>
		/// <param name="endVirtualSpaceCharacters">The last virtual space character for which to return bounds.</param>
		/// <returns>A collection of <see cref="TextBounds"/> instances specifying the bounds of the specified offset range.</returns>
		public IList<TextBounds> GetTextBounds(ITextView view, TextRange requestedTextRange, int startVirtualSpaceCharacters, int endVirtualSpaceCharacters) {
			Rect bounds = this.GetBounds();
			if (bounds.IsEmpty)
				return new List<TextBounds>(new TextBounds[] { TextBounds.Empty });

			int adjustedStartOffset = textRange.StartOffset;
			int adjustedEndOffset = textRange.EndOffset;

			// The start and end offsets are clamped to this line independently, and each loses the
			// line-break character only when its own virtual space count is positive.
			int charsToReduce = ((hasHardLineBreak) && (startVirtualSpaceCharacters > 0) ? 1 : 0);
			int startOffset = Math.Max(adjustedStartOffset, Math.Min(adjustedEndOffset - charsToReduce, requestedTextRange.FirstOffset));

			adjustedStartOffset = textRange.StartOffset;
			adjustedEndOffset = textRange.EndOffset;

			charsToReduce = ((hasHardLineBreak) && (endVirtualSpaceCharacters > 0) ? 1 : 0);
			int endOffset = Math.Max(adjustedStartOffset, Math.Min(adjustedEndOffset - charsToReduce, requestedTextRange.LastOffset));

			TextRange offsetRange = new TextRange(startOffset, endOffset);

			List<TextBounds> result = new List<TextBounds>();
			// Both ends are mapped to source indexes and then clipped to this line's source range,
			// so requests that run outside the line still measure correctly.
			Range textSourceCharacterRangeToUse = new Range(Math.Max(textSourceCharacterRange.Min, OffsetToTextSourceCharacterIndex(offsetRange.FirstOffset)), Math.Min(textSourceCharacterRange.Max, OffsetToTextSourceCharacterIndex(offsetRange.LastOffset)));
			bool includeLineBreak = (hasHardLineBreak) && (textSourceCharacterRangeToUse.Max == textSourceCharacterRange.Max);
			var boundsList = this.GetTextBounds(bounds, textSourceCharacterRangeToUse, includeLineBreak);
			// The sentinel box starts at X 10000 with zero width. Its zero width means the merge
			// branch below never runs while the sentinel is in place.
			TextBounds previousTextBounds = new TextBounds(10000, 0, 0, 0, FlowDirection.LeftToRight);
			if (boundsList.Count > 0) {
				TextBounds textBounds = boundsList[0];
				if ((previousTextBounds.Width > 0) && (previousTextBounds.MergeWidthIfClose(textBounds))) {
					boundsList.RemoveAt(0);
					result[result.Count - 1] = previousTextBounds;
				}
				if (boundsList.Count > 0)
					previousTextBounds = boundsList[boundsList.Count - 1];
				result.AddRange(boundsList);
			}

			if (result.Count > 0) {
				// When virtual space starts after the line end, the last box is replaced by one
				// placed past the text. Its width covers the virtual columns from the start count
				// to the end count.
				if (startVirtualSpaceCharacters > 0) {
					double startAdjust = startVirtualSpaceCharacters * view.SyntaxEditor.SpaceWidth;
					double width = (endVirtualSpaceCharacters - startVirtualSpaceCharacters) * view.SyntaxEditor.SpaceWidth;
					TextBounds textBounds = result[result.Count - 1];
					result[result.Count - 1] = new TextBounds(textBounds.Right + startAdjust, textBounds.Y, width, textBounds.Height, textBounds.FlowDirection);
				}
				else if (endVirtualSpaceCharacters > 0) {
					// When only the end lies in virtual space, the last box is widened by the
					// trailing virtual columns.
					double width = endVirtualSpaceCharacters * view.SyntaxEditor.SpaceWidth;
					TextBounds textBounds = result[result.Count - 1];
					result[result.Count - 1] = new TextBounds(textBounds.X, textBounds.Y, textBounds.Width + width, textBounds.Height, textBounds.FlowDirection);
				}
				
			}

			return result;
		}

		/// <summary>
		/// Returns the character index at the specified X-coordinate within the line.
		/// </summary>
		/// <param name="view">The view to convert.</param>
		/// <param name="x">The location.</param>
		/// <param name="algorithm">The location to position algorithm that should be used.</param>
		/// <returns>An <see cref="int"/> representing the text character index.</returns>
		public int LocationToCharacterIndex(IEditorView view, double x, LocationToPositionAlgorithm algorithm) {
			var visual = this.VisualForeground;
			Point location = new Point(x, visual.Y);
			int textSourceCharacterIndex = this.LocationToTextSourceCharacterIndex(location.X);
			// The two items are the distances of the hit character's edges. They can arrive in
			// either order, so the code takes the Max or compares Item1 with Item2 to handle
			// right-to-left runs.
			Tuple<double, double> distanceRange = textLine.GetDistanceRange(textSourceCharacterIndex);
			switch (algorithm) {
				case LocationToPositionAlgorithm.Absolute:
					// In Absolute mode a click past the character returns -1. The exception is a
					// click within one space width past it on a hard-broken line, which yields the
					// next index, the line break.
					if (location.X > Math.Max(distanceRange.Item1, distanceRange.Item2)) {
						if ((hasHardLineBreak) && (location.X < Math.Max(distanceRange.Item1, distanceRange.Item2) + view.SyntaxEditor.SpaceWidth))
							return textSourceCharacterIndex + 1;
						return -1;
					}
					break;
				case LocationToPositionAlgorithm.BestFit:
					if (distanceRange.Item1 < distanceRange.Item2) {
						// In BestFit mode a click past the character's midpoint moves to the next
						// index. The else branch mirrors this test for reversed edges.
						if (location.X > distanceRange.Item1 + (distanceRange.Item2 - distanceRange.Item1) / 2)
							textSourceCharacterIndex++;
					}
					else if (location.X < distanceRange.Item2 + (distanceRange.Item1 - distanceRange.Item2) / 2)
						textSourceCharacterIndex++;
					break;
				case LocationToPositionAlgorithm.Block:
					if (location.X > Math.Max(distanceRange.Item1, distanceRange.Item2))
						textSourceCharacterIndex++;
					break;
			}
			return textSourceCharacterIndex;
		}

		/// <summary>
		/// Returns the offset at the specified X-coordinate within the line.
		/// </summary>
		/// <param name="view">The view to convert.</param>
		/// <param name="x">The location.</param>
		/// <param name="algorithm">The location to position algorithm that should be used.</param>
		/// <returns>An <see cref="int"/> representing the offset.</returns>
		public int LocationToOffset(IEditorView view, double x, LocationToPositionAlgorithm algorithm) {
			int textSourceCharacterIndex = this.LocationToCharacterIndex(view, x, algorithm);
			// The index is capped at the last source character so that it cannot map past the end
			// of the line. A result of -1 passes through as "no position".
			return (textSourceCharacterIndex != -1 ? this.TextSourceCharacterIndexToOffset(Math.Min(textSourceCharacterIndex, textSourceCharacterRange.Max - 1)) : textSourceCharacterIndex);
		}

		/// <summary>
		/// Returns the position at the specified X-coordinate within the line.
		/// </summary>
		/// <param name="view">The view to convert.</param>
		/// <param name="x">The location.</param>
		/// <param name="algorithm">The location to position algorithm that should be used.</param>
		/// <param name="forceVirtualSpace">Whether virtual space is forced.</param>
		/// <returns>A <see cref="TextPosition"/> representing the position.</returns>
		internal TextPosition LocationToPosition(IEditorView view, double x, LocationToPositionAlgorithm algorithm, bool forceVirtualSpace) {
			if ((forceVirtualSpace) || (view.SyntaxEditor.IsVirtualSpaceAtLineEndEnabled)) {
				Rect bounds = this.GetBounds();
				// A point at or past the right edge maps into virtual space after the line end.
				// BestFit adds half a space so that the column rounds to the nearest one. Example:
				// with a space width of 8, an x 13 past the edge and BestFit, the result is (13 +
				// 4) / 8, which is 2 spaces.
				if (x >= bounds.Right) {
					double spaceWidth = view.SyntaxEditor.SpaceWidth;
					int spaces = (int)((x - bounds.Right + (algorithm == LocationToPositionAlgorithm.BestFit ? spaceWidth / 2 : 0)) / spaceWidth);

					// The column is counted from the last real character, so the hard line break
					// is excluded from the end offset.
					TextPosition position = view.OffsetToPosition(textRange.EndOffset - (hasHardLineBreak ? 1 : 0));
					return new TextPosition(position.Line, position.Character + spaces);
				}
			}

			int offset = this.LocationToOffset(view, x, algorithm);
			return (offset != -1 ? view.OffsetToPosition(offset) : TextPosition.Empty);
		}

		/// <summary>
		/// Returns the text source character index that corresponds with the specified offset.
		/// </summary>
		/// <param name="offset">The offset into the text.</param>
		/// <returns>The text source character index that corresponds with the specified offset.</returns>
		/// <remarks>The specified offset must be equal to or greater than the first offset of the layout and no more than one offset past the layout if the layout is empty (an empty line).</remarks>
		public int OffsetToTextSourceCharacterIndex(int offset) {
			// Subtracting the start offset gives the distance into the line in view offsets, which
			// is then mapped back to text source positions. Example: a start offset of 100, a Min
			// of 40 and an offset of 105 give 45 before the control-char adjustment.
			int result = textSourceCharacterRange.Min + (offset - textRange.StartOffset);

			// Adjust for control chars
			if (controlChars != null) {
				// Control chars are visited in the order the constructor kept them, and the loop
				// stops at the first one past the running result. The list therefore has to be
				// ordered by TextSourceCharacterIndex, or later deltas would be skipped or wrongly
				// applied.
				foreach (TextControlChar chr in controlChars) {
					// A control char that takes up a character counts as passed only once the
					// result lies beyond it. A zero-count char counts as soon as the result
					// reaches its index.
					if (chr.TextSourceCharacterIndex + (chr.CharacterCount > 0 ? 1 : 0) > result)
						break;
					result -= chr.CharacterDelta;
				}
			}

			return result;
		}

		/// <summary>
		/// Renders this text view line.
		/// </summary>
		public void RenderLine(ITextView view, Rect viewportBounds) {
			// Render background canvas first
			TextViewLineVisual backgroundVisual = this.VisualBackground;
			if (backgroundVisual != null)
				backgroundVisual.RenderLine(view, viewportBounds);

			// Then render foreground canvas
			TextViewLineVisual foregroundVisual = this.VisualForeground;
			if (foregroundVisual != null)
				foregroundVisual.RenderLine(view, viewportBounds);
		}

		/// <summary>
		/// Returns a <see cref="string"/> that represents the current <see cref="object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="string"/> that represents the current <see cref="object"/>.
		/// </returns>
		public override string ToString() {
			return String.Format(CultureInfo.CurrentCulture, "TextViewLineLayout[{0}]", this.TextRange);
		}

		/// <summary>
		/// Returns the offset that corresponds with the specified text source character index.
		/// </summary>
		/// <param name="textSourceCharacterIndex">The text source character index.</param>
		/// <returns>The offset that corresponds with the specified text source character index.</returns>
		public int TextSourceCharacterIndexToOffset(int textSourceCharacterIndex) {
			// This is the inverse of OffsetToTextSourceCharacterIndex. Each control char at or
			// before the index adds its CharacterDelta back, which mirrors the constructor's sum
			// over all control chars in the line.
			int result = textRange.StartOffset + (textSourceCharacterIndex - textSourceCharacterRange.Min);

			// Adjust for control chars
			if (controlChars != null) {
				foreach (TextControlChar chr in controlChars) {
					if (chr.TextSourceCharacterIndex + (chr.CharacterCount > 0 ? 1 : 0) > textSourceCharacterIndex)
						break;
					result += chr.CharacterDelta;
				}
			}

			// The result is clamped so that it never falls before StartOffset. The unclamped sum
			// could go lower when an index is below Min or the deltas are negative.
			return Math.Max(textRange.StartOffset, result);
		}

		#endregion

		#region TextViewLineVisual Class

		/// <summary>
		/// Represents a visual instance of a <see cref="TextViewLineLayout"/>.
		/// </summary>
		internal abstract class TextViewLineVisual : Canvas, IDisposable {

			// Fields
			internal TextViewLineLayout layout;

			/// <summary>
			/// Initializes a new instance of the <see cref="TextViewLineVisual"/> class.
			/// </summary>
			/// <param name="layout">The <see cref="TextViewLineLayout"/> instance that created this visual.</param>
			protected TextViewLineVisual(TextViewLineLayout layout) {
				this.layout = layout;
			}

			/// <summary>
			/// Gets or sets the Y-offset of this line.
			/// </summary>
			/// <value>The Y-offset value.</value>
			internal double Y {
				get {
					// The foreground visual's canvas top includes the transform's top margin. Y
					// removes that margin so that both visuals report the same line top.
					return Canvas.GetTop(this) - (this.UsesTransform ? layout.transform.TopMargin : 0);
				}
				set {
					Canvas.SetTop(this, (this.UsesTransform ? layout.transform.TopMargin : 0) + value);
				}
			}

			/// <summary>
			/// When overridden in a derived class, returns a value indicating if this visual uses transform values to adjust its position.
			/// </summary>
			/// <value>
			/// <c>true</c> if this visual uses transform values to adjust its position; otherwise, <c>false</c>.
			/// </value>
			protected abstract bool UsesTransform { get; }

			/// <summary>
			/// Renders the visual line.
			/// </summary>
			/// <param name="view">The <see cref="ITextView"/> that is rendering.</param>
			/// <param name="viewportBounds">The bounds within which the layout line should be rendered.</param>
			public abstract void RenderLine(ITextView view, Rect viewportBounds);

			#region IDisposable Members

			/// <summary>
			/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
			/// </summary>
			public void Dispose() {
				layout = null;
				GC.SuppressFinalize(this);
			}

			#endregion

		}

		#endregion

		#region TextViewLineBackgroundVisual Class

		/// <summary>
		/// Represents a visual instance of a <see cref="TextViewLineLayout"/>.
		/// </summary>
		internal class TextViewLineBackgroundVisual : TextViewLineVisual {

			private bool isRendered;

			/// <summary>
			/// Initializes a new instance of the <see cref="TextViewLineBackgroundVisual"/> class.
			/// </summary>
			/// <param name="layout">The <see cref="TextViewLineLayout" /> instance that created this visual.</param>
			internal TextViewLineBackgroundVisual(TextViewLineLayout layout)
				: base(layout) {
			}

			/// <summary>
			/// Renders the visual line.
			/// </summary>
			/// <param name="view">The <see cref="ITextView"/> that is rendering.</param>
			/// <param name="viewportBounds">The bounds within which the layout line should be rendered.</param>
			public sealed override void RenderLine(ITextView view, Rect viewportBounds) {
				// The background renders only once. isRendered makes later calls do nothing until
				// a new visual is created.
				if ((layout == null) || (layout.textLine == null) || (isRendered))
					return;
				
				// Ignore lines that are horizontally scrolled past; create the visual if it has a virtual space background span though!
				if (layout.textLine.WidthIncludingTrailingWhitespace < viewportBounds.Left) {
					if ((layout.backgroundSequencedStyleRuns == null) || (!layout.backgroundSequencedStyleRuns.Any(ssr => ((ssr.Style != null) && (ssr.Style.BackgroundSpansVirtualSpace == true)))))
						return;
				}

				isRendered = true;

				if (layout.backgroundSequencedStyleRuns != null) {
					// BinarySearch returns the complement of the insertion point when there is no
					// exact match. The ~ recovers the first run starting after StartOffset.
					int rangeIndex = layout.backgroundSequencedStyleRuns.BinarySearch(layout.StartOffset);
					if (rangeIndex < 0)
						rangeIndex = ~rangeIndex;
					if (rangeIndex < layout.backgroundSequencedStyleRuns.Count) {
						TextRange runTextRange = layout.backgroundSequencedStyleRuns[rangeIndex].TextRange;
						if (runTextRange.StartOffset < layout.EndOffset) {

							// Determine if using printer settings and using settings to disable syntax highlighting
							bool isPrinterSettingsSyntaxHighlightingEnabled = (view.SyntaxEditor.PrintSettings == null) || (view.SyntaxEditor.PrintSettings.IsSyntaxHighlightingEnabled) || (!(view is IPrinterView));
							// In a printer view whose print settings turn off syntax highlighting,
							// no backgrounds are drawn. The line is still marked rendered.
							if (!isPrinterSettingsSyntaxHighlightingEnabled)
								return;

							Rect bounds = new Rect(new Point(0, 0), layout.Size);
							while ((rangeIndex < layout.backgroundSequencedStyleRuns.Count) && (layout.backgroundSequencedStyleRuns[rangeIndex].TextRange.StartOffset < layout.EndOffset)) {
								TextRange intersectionRange = layout.backgroundSequencedStyleRuns[rangeIndex].TextRange;
								int startCharIndex = layout.OffsetToTextSourceCharacterIndex(Math.Max(layout.StartOffset, intersectionRange.StartOffset));
								int endCharIndex = layout.OffsetToTextSourceCharacterIndex(Math.Min(layout.EndOffset, intersectionRange.EndOffset));
								bool includeLineBreak = (layout.HasHardLineBreak) && (endCharIndex == layout.TextSourceCharacterRange.Max);
								var boundsList = layout.GetTextBounds(bounds, new Range(startCharIndex, endCharIndex), includeLineBreak);
								if (boundsList != null) {
									for (int boundsIndex = 0; boundsIndex < boundsList.Count; boundsIndex++) {
										var textBounds = boundsList[boundsIndex];
										var style = layout.backgroundSequencedStyleRuns[rangeIndex].Style;
										var graphicsObject = new Rectangle();
										SetLeft(graphicsObject, Math.Round(textBounds.Left));
										graphicsObject.Width = Math.Round(textBounds.Width);
										if ((style.BackgroundSpansVirtualSpace == true) && (boundsIndex == boundsList.Count - 1)) {
											if (endCharIndex == layout.TextSourceCharacterRange.Max) {
												// A virtual-space background on the line's final box
												// is stretched far to the right, and the width is
												// capped at 32000.
												graphicsObject.Width = Math.Min(32000, Math.Max(3578000 - GetLeft(graphicsObject), graphicsObject.Width));
											}
										}
										graphicsObject.Height = Math.Round(textBounds.Height);
										graphicsObject.UseLayoutRounding = true;
										graphicsObject.Fill = style.Background;

										// Render border
										var rectBounds = textBounds.Rect;
										// Borders are drawn only on boxes that are larger than one
										// pixel in both dimensions.
										if ((rectBounds.Width > 1) && (textBounds.Rect.Height > 1)) {
											switch (style.BorderStyle) {
												case HighlightingStyleLineStyle.None:
													break;
												case HighlightingStyleLineStyle.Default:
													break;
												default:
													// The border brush falls back to the style's
													// foreground and then to the editor's foreground.
													graphicsObject.Stroke = style.BorderBrush ?? style.Foreground ?? view.SyntaxEditor.Foreground;
													graphicsObject.StrokeThickness = 1;
													switch (style.BorderStyle) {
														case HighlightingStyleLineStyle.Dash:
															// The half-pixel dash offset aligns the one-pixel
															// dashes with pixel centres.
															graphicsObject.StrokeDashOffset = 0.5;
															graphicsObject.StrokeDashArray = new DoubleCollection() { 3, 1 };
															break;
														case HighlightingStyleLineStyle.DashDot:
															graphicsObject.StrokeDashOffset = 0.5;
															graphicsObject.StrokeDashArray = new DoubleCollection() { 3, 1, 1, 1 };
															break;
														case HighlightingStyleLineStyle.Dot:
															graphicsObject.StrokeDashOffset = 0.5;
															graphicsObject.StrokeDashArray = new DoubleCollection() { 1, 1 };
															break;
													}
													if (style.BorderCornerStyle == HighlightingStyleBorderCornerStyle.SinglePixelRounded) {
														graphicsObject.RadiusX = 1.25;
														graphicsObject.RadiusY = 1.25;
													}
													break;
											}
										}
										Children.Add(graphicsObject);

									}
								}
								rangeIndex++;
							}
						}
					}
				}
			}

			#region Properties

			/// <summary>
			/// When overridden in a derived class, returns a value indicating if this visual uses transform values to adjust its position.
			/// </summary>
			/// <value>
			/// <c>true</c> if this visual uses transform values to adjust its position; otherwise, <c>false</c>.
			/// </value>
			protected sealed override bool UsesTransform {
				get {
					return false;
				}
			}

			#endregion

		}

		#endregion

		#region TextViewLineForegroundVisual Class

		/// <summary>
		/// Represents a visual instance of a <see cref="TextViewLineLayout"/>.
		/// </summary>
		internal class TextViewLineForegroundVisual : TextViewLineVisual {

			// Fields
			private const double MaxGeometryWidth = 1500;

			private Canvas visibleWhitespace;

			/// <summary>
			/// Initializes a new instance of the <see cref="TextViewLineForegroundVisual"/> class.
			/// </summary>
			/// <param name="layout">The <see cref="TextViewLineLayout" /> instance that created this visual.</param>
			internal TextViewLineForegroundVisual(TextViewLineLayout layout)
				: base(layout) {
				foreach (UIElement element in layout.textLine.GetVisualElements()) {
					this.Children.Add(element);
				}
			}

			/// <summary>
			/// Renders visible whitespace into the specified drawing context.
			/// </summary>
			/// <param name="drawingContext">The <see cref="Canvas"/> to draw into.</param>
			/// <param name="view">The <see cref="ITextView" /> instance.</param>
			/// <param name="bounds">The bounds within which to draw.</param>
			/// <param name="textLine">The text line to draw.</param>
			/// <param name="textSourceCharacterIndex">The start text source character index of the target text.</param>
			private static void RenderWhitespace(Canvas drawingContext, ITextView view, Rect bounds, TextLine textLine, int textSourceCharacterIndex) {

				// Find all runs that contain a tab
				int offsetStart = 0;
				IList<ITextLineSpan> spans = textLine.Spans;
				if (spans != null) {
					Brush whitespaceForeground = null;
					foreach (ITextLineSpan span in spans) {
						string text = span.Text;
						if (text != null) {
							int charCount = text.Length;
							for (int i = 0; i < charCount; i++) {
								// Characters past TextLine.Length are ignored. A span can hold
								// more text than the line actually lays out.
								if (offsetStart + i >= textLine.Length)
									break;
								char chr = text[i];
								bool isWhitespace = char.IsWhiteSpace(chr);
								// The whitespace brush is looked up once, on the first whitespace
								// character, and reused for the whole line.
								if ((isWhitespace) && (whitespaceForeground == null))
									whitespaceForeground = view.SyntaxEditor.RenderingCache[view].VisibleWhitespaceForeground;
								switch (chr) {
									case '\n':
										continue;
									case '\t':

										// Draw the arrow representing the tab
										var tabRange = textLine.GetDistanceRange(textSourceCharacterIndex + i);
										// The half-pixel offset centres the one-pixel line on a
										// pixel row so that it draws crisply.
										double centerY = Math.Round(bounds.Top + (bounds.Height - 2) / 2) + 0.5;
										Pen arrowPen = new Pen(whitespaceForeground, 1);
										CanvasRenderer.DrawLine(drawingContext, arrowPen, new Point(tabRange.Item1 + 1, centerY), new Point(tabRange.Item2 - 1, centerY));
										arrowPen = new Pen(whitespaceForeground, 0.75);
										// These two short strokes form the arrowhead at the tab's
										// right edge.
										CanvasRenderer.DrawLine(drawingContext, arrowPen, new Point(tabRange.Item2 - 1, centerY + 0.5), new Point(tabRange.Item2 - 4.5, centerY - 3.5));
										CanvasRenderer.DrawLine(drawingContext, arrowPen, new Point(tabRange.Item2 - 1, centerY - 0.5), new Point(tabRange.Item2 - 4.5, centerY + 3.5));
										break;
									default:
										if (isWhitespace) {
											PathGeometry geometry = new PathGeometry();
											double? geometryLeft = null;
											// A run of consecutive non-tab whitespace is batched
											// into one geometry of two-by-two dots, so one shape
											// is drawn per run.
											for (; i < charCount; ) {
												var distanceRange = textLine.GetDistanceRange(textSourceCharacterIndex + i);

												// Prevent the geometry from becoming too large, preventing HW acceleration from occurring below threshold
												if (geometryLeft == null) {
													geometryLeft = distanceRange.Item1;
												}
												else {
													// A new geometry is started once a run grows 1500
													// wide, so that no single geometry becomes too
													// large.
													if (distanceRange.Item1 - geometryLeft.Value >= MaxGeometryWidth)
														break;
												}

												var elementBounds = new Rect(distanceRange.Item1 + Math.Round((Math.Max(0, distanceRange.Item2 - distanceRange.Item1) - 2) / 2), Math.Round(bounds.Top + (bounds.Height - 2) / 2), 2, 2);
												geometry.AddRectangleGeometry(elementBounds.Left, elementBounds.Top, elementBounds.Width, elementBounds.Height);
												i++;

												// Determine if it makes sense to continue adding visual element to this same geometry
												if ((i >= charCount) || (offsetStart + i >= textLine.Length))
													break;

												chr = text[i];
												if (!char.IsWhiteSpace(chr) || (chr == '\n') || (chr == '\t'))
													break;
											}
											// The inner loop leaves i one past the last dot. The
											// decrement undoes this so that the outer loop's
											// increment lands on the character that ended the run.
											i--;

											// Add geometry visual
											drawingContext.DrawGeometry(whitespaceForeground, null, geometry);
										}
										break;
								}
							}
						}

						// The source index and the line position both advance by each span's
						// character count, so later spans measure from the right start.
						textSourceCharacterIndex += span.CharCount;

						offsetStart += span.CharCount;
					}
				}
			}

			/// <summary>
			/// Renders the visual line.
			/// </summary>
			/// <param name="view">The <see cref="ITextView"/> that is rendering.</param>
			/// <param name="viewportBounds">The bounds within which the layout line should be rendered.</param>
			public sealed override void RenderLine(ITextView view, Rect viewportBounds) {
				
				// Remove or add the visible whitespace
				bool isVSEnabled = (this.visibleWhitespace != null);
				// The whitespace overlay is toggled only when the view option differs from the
				// current state. An unchanged option leaves the canvas as it is.
				if (view.ViewLineFormattingOptions.IsWhitespaceVisible == isVSEnabled)
					return;
				if (isVSEnabled) {
					this.Children.Remove(visibleWhitespace);
					visibleWhitespace = null;
				}
				else {
					visibleWhitespace = new Canvas();
					Children.Add(visibleWhitespace);
					RenderWhitespace(visibleWhitespace, view, new Rect(new Point(0, 0), layout.Size), layout.textLine, layout.TextSourceCharacterRange.Min);
				}
			}

			#region Properties

			/// <summary>
			/// When overridden in a derived class, returns a value indicating if this visual uses transform values to adjust its position.
			/// </summary>
			/// <value>
			/// <c>true</c> if this visual uses transform values to adjust its position; otherwise, <c>false</c>.
			/// </value>
			protected sealed override bool UsesTransform {
				get {
					return true;
				}
			}

			#endregion

		}

		#endregion

	}

}
