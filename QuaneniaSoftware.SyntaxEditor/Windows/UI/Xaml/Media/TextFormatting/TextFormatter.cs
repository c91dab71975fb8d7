using System;
using System.Collections.Generic;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting;
using Windows.UI.Xaml.Controls;

namespace Windows.UI.Xaml.Media.TextFormatting {

	/// <summary>
	/// Formats the runs of a <see cref="TextSource"/> into lines, measuring text through XAML text blocks.
	/// </summary>
	internal class TextFormatter {

		private TextWrapWordBreakFinder breakFinder = new TextWrapWordBreakFinder();
		private TextRunProperties spaceWidthProperties;
		private double spaceWidth;
		private TextFormattingMode textFormattingMode;

		/// <summary>
		/// Initializes a new instance of the <c>TextFormatter</c> class.
		/// </summary>
		/// <param name="textFormattingMode">The formatting mode of the text blocks.</param>
		private TextFormatter(TextFormattingMode textFormattingMode) {
			this.textFormattingMode = textFormattingMode;
		}

		/// <summary>
		/// Creates a formatter.
		/// </summary>
		/// <param name="textFormattingMode">The formatting mode of the text blocks.</param>
		/// <returns>The <see cref="TextFormatter"/> that was created.</returns>
		public static TextFormatter Create(TextFormattingMode textFormattingMode) {
			return new TextFormatter(textFormattingMode);
		}

		/// <summary>
		/// Returns the width of a space in the default run properties of a paragraph, which is the width drawn for a line terminator.
		/// Run properties do not change once created, so the width is measured once for the last properties asked about.
		/// </summary>
		/// <param name="properties">The default run properties.</param>
		/// <returns>The width.</returns>
		private double GetSpaceWidth(TextRunProperties properties) {
			if ((properties == null) || (properties.Typeface == null))
				return 0;
			if (properties != this.spaceWidthProperties) {
				this.spaceWidth = new FormattedText(" ", properties.CultureInfo, FlowDirection.LeftToRight, properties.Typeface, properties.FontRenderingEmSize, properties.ForegroundBrush).WidthIncludingTrailingWhitespace;
				this.spaceWidthProperties = properties;
			}
			return this.spaceWidth;
		}

		/// <summary>
		/// Returns the first tab stop past a horizontal location.
		/// </summary>
		/// <param name="x">The horizontal location.</param>
		/// <param name="tabWidth">The distance between tab stops.</param>
		/// <returns>The location of the tab stop.</returns>
		internal static double GetNextTabStop(double x, double tabWidth) {
			if (tabWidth <= 0)
				return x;
			return (Math.Floor(x / tabWidth) + 1) * tabWidth;
		}

		/// <summary>
		/// Formats one line from the text source: runs are read from <paramref name="firstCharIndex"/> until a
		/// <see cref="TextEndOfLine"/> ends the paragraph or, with a positive <paramref name="paragraphWidth"/>,
		/// the text passes that width and the line wraps at a word start.
		/// </summary>
		/// <param name="textSource">The text source.</param>
		/// <param name="firstCharIndex">The text source character index the line starts at.</param>
		/// <param name="paragraphWidth">The width lines wrap at, or zero for no wrapping.</param>
		/// <param name="paragraphProperties">The paragraph properties.</param>
		/// <param name="previousLineBreak">The break that ended the previous line, or <c>null</c> for the first line of the paragraph.</param>
		/// <returns>The <see cref="TextLine"/> that was formatted.</returns>
		public TextLine FormatLine(TextSource textSource, int firstCharIndex, double paragraphWidth, TextParagraphProperties paragraphProperties, TextLineBreak previousLineBreak) {
			if (textSource == null)
				throw new ArgumentNullException("textSource");
			if (paragraphProperties == null)
				throw new ArgumentNullException("paragraphProperties");

			List<ITextLineSpan> spans = new List<ITextLineSpan>();
			TextLineTextSpan textSpan = null;
			int charIndex = firstCharIndex;
			double x = ((previousLineBreak == null) && paragraphProperties.FirstLineInParagraph) ? paragraphProperties.Indent : 0;
			bool hasLineTerminator = false;
			bool isWrapped = false;

			while (true) {
				TextRun run = textSource.GetTextRun(charIndex);
				if ((run == null) || (run.Length <= 0))
					break;

				if (run is TextEndOfLine) {
					// The terminator joins the last text span so it is measured with the line's font
					if (textSpan == null) {
						textSpan = new TextLineTextSpan(charIndex, x, this.textFormattingMode);
						spans.Add(textSpan);
					}
					textSpan.AddInline(run.Properties ?? paragraphProperties.DefaultTextRunProperties, "\n");
					charIndex += run.Length;
					hasLineTerminator = true;
					break;
				}

				TextCharacters characters = run as TextCharacters;
				if (characters != null) {
					string text = characters.Text;
					int segmentStart = 0;
					while (segmentStart < text.Length) {
						int tabIndex = text.IndexOf('\t', segmentStart);
						int segmentEnd = (tabIndex == -1) ? text.Length : tabIndex;
						if (segmentEnd > segmentStart) {
							if (textSpan == null) {
								textSpan = new TextLineTextSpan(charIndex, x, this.textFormattingMode);
								spans.Add(textSpan);
							}
							textSpan.AddInline(run.Properties, text.Substring(segmentStart, segmentEnd - segmentStart));
							charIndex += segmentEnd - segmentStart;
							x = textSpan.EndX;
						}
						if (tabIndex != -1) {
							// A tab reaches to the next tab stop and ends the current text span
							double tabStop = GetNextTabStop(x, paragraphProperties.DefaultIncrementalTab);
							spans.Add(new TextLineSpaceSpan(charIndex, x, tabStop - x, 0, 0, "\t"));
							textSpan = null;
							charIndex++;
							x = tabStop;
							segmentEnd++;
						}
						segmentStart = segmentEnd;

						if ((paragraphWidth > 0) && (x > paragraphWidth))
							break;
					}
				}
				else {
					// Any other run is a reserved space of one character (an intra-text spacer or a collapsed region)
					TextReservedSpace reservedSpace = run as TextReservedSpace;
					double width = (reservedSpace != null) ? reservedSpace.Size.Width : 0;
					double height = (reservedSpace != null) ? reservedSpace.Size.Height : 0;
					double spaceBaseline = (reservedSpace != null) ? reservedSpace.Baseline : 0;
					spans.Add(new TextLineSpaceSpan(charIndex, x, width, height, spaceBaseline, "\uFFFC"));
					textSpan = null;
					charIndex += run.Length;
					x += width;
				}

				if ((paragraphWidth > 0) && (x > paragraphWidth)) {
					isWrapped = this.Wrap(spans, paragraphWidth, ref charIndex);
					if (isWrapped)
						break;
				}
			}

			// Metrics
			double lineHeight = 0, textHeight = 0, baseline = 0;
			foreach (ITextLineSpan span in spans) {
				lineHeight = Math.Max(lineHeight, span.Height);
				TextBlock textBlock = span.VisualElement as TextBlock;
				if (textBlock != null) {
					textHeight = Math.Max(textHeight, span.Height);
					baseline = Math.Max(baseline, textBlock.BaselineOffset);
				}
				else {
					TextLineSpaceSpan spaceSpan = span as TextLineSpaceSpan;
					if (spaceSpan != null)
						baseline = Math.Max(baseline, spaceSpan.Baseline);
				}
			}
			if (!Double.IsNaN(paragraphProperties.LineHeight) && (paragraphProperties.LineHeight > lineHeight))
				lineHeight = paragraphProperties.LineHeight;

			double lineTerminatorWidth = (hasLineTerminator ? this.GetSpaceWidth(paragraphProperties.DefaultTextRunProperties) : 0);

			return new TextLine(firstCharIndex, charIndex - firstCharIndex, spans, lineHeight, textHeight, baseline, lineTerminatorWidth, (isWrapped ? new TextLineBreak() : null));
		}

		/// <summary>
		/// Ends a line that has passed the paragraph width: the last span is trimmed back to the last word start
		/// before the width, or dropped when it is a space span and not the only span.
		/// </summary>
		/// <param name="spans">The spans of the line.</param>
		/// <param name="paragraphWidth">The width lines wrap at.</param>
		/// <param name="charIndex">The text source character index past the line, moved back by the characters removed.</param>
		/// <returns><c>true</c> if the line ends here; <c>false</c> if nothing could be removed and formatting goes on.</returns>
		private bool Wrap(List<ITextLineSpan> spans, double paragraphWidth, ref int charIndex) {
			ITextLineSpan lastSpan = spans[spans.Count - 1];
			bool isOnlySpan = (spans.Count == 1);

			TextLineTextSpan textSpan = lastSpan as TextLineTextSpan;
			if (textSpan != null) {
				int charsTrimmed = textSpan.TrimToX(paragraphWidth, isOnlySpan, this.breakFinder);
				charIndex -= charsTrimmed;
				if (textSpan.CharCount == 0)
					spans.RemoveAt(spans.Count - 1);
				// A single span with nothing to trim keeps its text, so every line holds at least one character
				return (charsTrimmed > 0) || !isOnlySpan;
			}

			if (!isOnlySpan) {
				charIndex -= lastSpan.CharCount;
				spans.RemoveAt(spans.Count - 1);
			}
			return true;
		}

	}

}
