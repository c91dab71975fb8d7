using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using Windows.Foundation;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.TextFormatting;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {
	/// <summary>
	/// Represents a text source for an individual text line (excluding the line terminator).
	/// </summary>
	internal class TextLineFormattingSource : TextSource {

		/// <summary>
		/// An internal interface for text run spans.
		/// </summary>
		private interface ITextRunSpan {

			/// <summary>
			/// Gets the element's start character index.
			/// </summary>
			int CharacterIndex { get; set; }

			/// <summary>
			/// Performs any necessary conversion to the last space's text because it typically must behave differently than any other space in the document.
			/// </summary>
			void ConvertLastSpace();

			/// <summary>
			/// Returns the appropriate text run for the specified offset.
			/// </summary>
			/// <param name="offset">The offset to return text run information for.</param>
			TextRun GetTextRun(int offset);

			/// <summary>
			/// Gets whether this special element has no text or is using special processing.
			/// </summary>
			bool IsSpecial { get; }

			/// <summary>
			/// Gets the length of the element (in characters).
			/// </summary>
			int Length { get; }
		}

		/// <summary>
		/// Represents a simple text string element with only basic formatting rules.
		/// </summary>
		private class BasicTextRunSpan : ITextRunSpan {

			// Member variables
			private int length;
			private TextFormattingRunProperties properties;
			private int startCharIndex;
			private string text;

			/// <summary>
			/// Initializes a new instance of the <see cref="BasicTextRunSpan"/> class.
			/// </summary>
			/// <param name="text">The text for this element.</param>
			/// <param name="startCharIndex">The element's start character index.</param>
			/// <param name="properties">The formatting to use.</param>
			public BasicTextRunSpan(string text, int startCharIndex, TextFormattingRunProperties properties) {
				// Replace the form feed (\f) characters with spaces to show a gap
				if (text.IndexOf('\f') != -1)
					text = text.Replace('\f', ' ');

				// The form-feed replacement is one-for-one, so the length and character indexes
				// are unchanged.
				this.text = text;
				this.startCharIndex = startCharIndex;
				this.properties = properties;
				this.length = text.Length;
			}

			#region ITextRunSpan Members

			int ITextRunSpan.CharacterIndex {
				get { return this.startCharIndex; }
				set { this.startCharIndex = value; }
			}

			void ITextRunSpan.ConvertLastSpace() { }

			TextRun ITextRunSpan.GetTextRun(int offset) {
				string actualText = this.text;
				// The formatter may ask for an index in the middle of a span, so the text is
				// trimmed to start there. Example: a span starting at 10 asked for 13 returns its
				// text from the fourth character onward.
				if (offset > startCharIndex)
					actualText = actualText.Substring(offset - startCharIndex);

				return new TextCharacters(actualText, this.properties);
			}

			bool ITextRunSpan.IsSpecial {
				get { return false; }
			}

			int ITextRunSpan.Length {
				get { return this.length; }
			}

			#endregion
		}

		/// <summary>
		/// Represents a special run type.
		/// </summary>
		private class SpecialTextRunSpan : ITextRunSpan {

			// Member variables
			private int startCharIndex;
			private TextRun textRun;

			/// <summary>
			/// Initializes a new instance of the <see cref="SpecialTextRunSpan"/> class.
			/// </summary>
			/// <param name="textRun">The text run.</param>
			/// <param name="startCharIndex">The element's start character index.</param>
			public SpecialTextRunSpan(TextRun textRun, int startCharIndex) {
				this.textRun = textRun;
				this.startCharIndex = startCharIndex;
			}

			#region ITextRunSpan Members

			int ITextRunSpan.CharacterIndex {
				get { return this.startCharIndex; }
				set { this.startCharIndex = value; }
			}

			void ITextRunSpan.ConvertLastSpace() { }

			TextRun ITextRunSpan.GetTextRun(int offset) {
				// The same reserved-space run is returned for any index inside the span.
				return this.textRun;
			}

			bool ITextRunSpan.IsSpecial {
				get { return true; }
			}

			int ITextRunSpan.Length {
				// A special span always covers one rendered character, however much source text it
				// stands for.
				get { return 1; }
			}

			#endregion
		}

		// Member variables
		private const int MaxTextRunLength = 500;
		private List<TextControlChar> controlChars;
		private TextEndOfLine lineTerminatorRun;
		private LinkedListNode<ITextRunSpan> predictedNode;
		private int sourceStartOffset;
		private LinkedList<ITextRunSpan> textRunSpans;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextLineFormattingSource"/> class.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> the source is being displayed within.</param>
		/// <param name="startOffset">The starting offset.</param>
		/// <param name="length">The length of text (excluding the line terminator).</param>
		/// <param name="sequencedRuns">The <see cref="SequencedRunCollection"/> containing all runs.</param>
		/// <param name="renderingCacheData">The <see cref="RenderingCacheData"/> used for rendering.</param>
		public TextLineFormattingSource(ITextView view, int startOffset, int length, SequencedRunCollection sequencedRuns, RenderingCacheData renderingCacheData) {
			if (view == null) throw new ArgumentNullException("view");

			this.sourceStartOffset = startOffset;

			// Now, generate the characters and the textControlChars
			this.CreateTextRunSpans(view, length, sequencedRuns, renderingCacheData);

			// Check for the last node
			if (this.textRunSpans.Last != null) {
				// Only the final span is asked to convert its last space.
				this.textRunSpans.Last.Value.ConvertLastSpace();
			}

			// Lookups start from the first span, and GetTextRun moves this hint forward after each
			// hit.
			this.predictedNode = this.textRunSpans.First;
		}

		/// <summary>
		/// Gets the list of <see cref="TextControlChar"/> items that describe the text in the source that maps to a rendered control.
		/// </summary>
		internal IList<TextControlChar> ControlChars {
			get { return this.controlChars; }
		}

		/// <summary>
		/// Creates a list of <see cref="ITextRunSpan"/> items.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> that provides the text represented by this source.</param>
		/// <param name="length">The length of text (excluding the line terminator).</param>
		/// <param name="runs">The <see cref="SequencedRunCollection"/>.</param>
		/// <param name="renderingCacheData">The <see cref="RenderingCacheData"/> used for rendering.</param>
		private void CreateTextRunSpans(ITextView view, int length, SequencedRunCollection runs, RenderingCacheData renderingCacheData) {
			ITextSnapshot textSnapshot = view.CurrentSnapshot;

			this.textRunSpans = new LinkedList<ITextRunSpan>();
			int currentOffset = this.sourceStartOffset;
			int maxOffset = this.sourceStartOffset + length;
			int totalCharacterDelta = 0;  // Since control characters may extend the total number of characters versus the number in the original source
			int currentRun;
			ISequencedRun run;
			TextRange runTextRange;

			ITextRunSpan currentSpan;

			// Go through each run
			for (currentRun = 0; currentRun < runs.Count; currentRun++) {
				run = runs[currentRun];
				runTextRange = run.TextRange;

				if (!runTextRange.IsZeroLength) {
					// A zero-length run exactly at the line end passes this check, so a trailing
					// spacer is still emitted; a run with text starting at or after the end stops
					// the loop.
					if (runTextRange.StartOffset >= maxOffset) break;
				}

				// Deal with prefix source
				int actualLength = (runTextRange.StartOffset - currentOffset);
				int runLength;
				if (actualLength > 0) {
					runLength = Math.Min(actualLength, TextLineFormattingSource.MaxTextRunLength);
					while (runLength > 0) {
						// Character indexes are relative to the line start and shifted by the
						// accumulated delta, so they address rendered positions rather than source
						// offsets.
						currentSpan = new BasicTextRunSpan(textSnapshot.GetSubstring(new TextRange(currentOffset, currentOffset + runLength), LineTerminator.None), currentOffset + totalCharacterDelta - this.sourceStartOffset, renderingCacheData.DefaultTextRunProperties);
						this.textRunSpans.AddLast(currentSpan);

						currentOffset += runLength;
						actualLength -= runLength;
						runLength = Math.Min(actualLength, TextLineFormattingSource.MaxTextRunLength);
					}
				}

				// Deal with the current run TextSource
				TagSnapshotRange<IIntraTextSpacerTag> tagRange = run.IntraTextSpacerTagRange;
				// Collapsed runs and spacers each become one reserved-space character plus a
				// control char entry.
				if (run.IsCollapsed || (tagRange != null)) {
					// NOTE: Create a TextControlChar (not combined into adjacent ones) even if it can only be collapsed since we can rehydrate it at export/clipboard time.
					int characterCount = runTextRange.Length;
					if (this.controlChars == null) this.controlChars = new List<TextControlChar>();
					this.controlChars.Add(new TextControlChar() { CharacterCount = characterCount, IntraTextSpacerTagRange = tagRange, TextSourceCharacterIndex = (currentOffset + totalCharacterDelta - this.sourceStartOffset) });

					ITextRunSpan textRun = new SpecialTextRunSpan(
							(tagRange != null)
							? new TextReservedSpace(tagRange.Tag.Size, tagRange.Tag.Baseline, renderingCacheData.DefaultTextRunProperties)
							: new TextReservedSpace(new Windows.Foundation.Size(0, 0), 0, renderingCacheData.DefaultTextRunProperties),
						currentOffset + totalCharacterDelta - this.sourceStartOffset
					);
					this.textRunSpans.AddLast(textRun);

					// A collapse of N characters renders as one, so later indexes shift back by
					// N-1, while a zero-length spacer shifts them forward by one. Example:
					// collapsing 6 characters subtracts 5.
					totalCharacterDelta -= (characterCount - 1);
					currentOffset += characterCount;
				}
				else if (runTextRange.Length > 0) {
					// Styled text is clipped at the line end, because a run may extend beyond this
					// line.
					actualLength = Math.Min(runTextRange.EndOffset, maxOffset) - currentOffset;
					runLength = Math.Min(actualLength, TextLineFormattingSource.MaxTextRunLength);
					while (runLength > 0) {
						currentSpan = new BasicTextRunSpan(textSnapshot.GetSubstring(new TextRange(currentOffset, currentOffset + runLength), LineTerminator.None), currentOffset + totalCharacterDelta - this.sourceStartOffset, renderingCacheData.GetTextRunProperties(run));
						this.textRunSpans.AddLast(currentSpan);

						currentOffset += runLength;
						actualLength -= runLength;
						runLength = Math.Min(actualLength, TextLineFormattingSource.MaxTextRunLength);
					}
				}
			}

			// Deal with ending source
			if (currentOffset < maxOffset) {
				// Text after the last run uses default formatting and is chunked the same way.
				int finalActualLength = (maxOffset - currentOffset);
				int finalRunLength = Math.Min(finalActualLength, TextLineFormattingSource.MaxTextRunLength);
				while (finalRunLength > 0) {
					currentSpan = new BasicTextRunSpan(textSnapshot.GetSubstring(new TextRange(currentOffset, currentOffset + finalRunLength), LineTerminator.None), currentOffset + totalCharacterDelta - this.sourceStartOffset, renderingCacheData.DefaultTextRunProperties);
					this.textRunSpans.AddLast(currentSpan);

					currentOffset += finalRunLength;
					finalActualLength -= finalRunLength;
					finalRunLength = Math.Min(finalActualLength, TextLineFormattingSource.MaxTextRunLength);
				}
			}

			// Tell the text renderer how to deal with the line terminator
			this.lineTerminatorRun = new TextEndOfLine(1, renderingCacheData.DefaultTextRunProperties);
		}

		/// <summary>
		/// Gets the total character delta, that is, because the control characters may extend the total text returned by GetTextRun() vs. the actual source text.
		/// </summary>
		internal int TotalCharacterDelta {
			get {
				// Recomputed on every access by summing the control char deltas; the result is
				// zero when there are none.
				int i = 0;
				if (this.controlChars != null) {
					foreach (TextControlChar textRun in this.controlChars) {
						i += textRun.CharacterDelta;
					}
				}

				return i;
			}
		}

		/// <summary>
		/// When overridden in a derived class, returns an object that stores text run information.
		/// </summary>
		/// <param name="characterIndex">An index that specifies the text run requested by the <see cref="TextFormatter"/>.</param>
		/// <returns>Returns a concrete <see cref="TextRun"/> derivative.</returns>
		public sealed override TextRun GetTextRun(int characterIndex) {
			// Starting at the span after the previous hit makes ascending requests cost one step,
			// and the walk moves forward or back from there.
			LinkedListNode<ITextRunSpan> currentNode = this.predictedNode;
			while (currentNode != null) {
				if (characterIndex >= (currentNode.Value.CharacterIndex + currentNode.Value.Length)) {
					currentNode = currentNode.Next;
				}
				else if (characterIndex >= currentNode.Value.CharacterIndex) {
					TextRun run = currentNode.Value.GetTextRun(characterIndex);

					// Prepare the predicted node for the next request
					if (currentNode.Next != null)
						this.predictedNode = currentNode.Next;

					return run;
				}
				else {
					currentNode = currentNode.Previous;
				}
			}

			// Any index outside all spans, including every index on an empty line, gets the
			// end-of-line run.
			return this.lineTerminatorRun;
		}
	}
}
