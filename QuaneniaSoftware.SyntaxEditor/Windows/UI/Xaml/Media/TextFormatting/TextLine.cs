using System;
using System.Collections.Generic;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;

namespace Windows.UI.Xaml.Media.TextFormatting {

	/// <summary>
	/// A line of text formatted by the <see cref="TextFormatter"/>: its spans, placed from left to right, and its metrics.
	/// </summary>
	internal class TextLine : IDisposable {

		private double baseline;
		private int firstCharIndex;
		private double height;
		private int length;
		private double lineTerminatorWidth;
		private List<ITextLineSpan> spans;
		private TextLineBreak textLineBreak;
		private double textHeight;

		/// <summary>
		/// Initializes a new instance of the <c>TextLine</c> class.
		/// </summary>
		/// <param name="firstCharIndex">The text source character index the line starts at.</param>
		/// <param name="length">The number of text source characters in the line.</param>
		/// <param name="spans">The spans of the line, from left to right.</param>
		/// <param name="height">The height of the line.</param>
		/// <param name="textHeight">The height of the line's text.</param>
		/// <param name="baseline">The distance from the top of the line to its baseline.</param>
		/// <param name="lineTerminatorWidth">The width drawn for the line terminator, or zero when the line has none.</param>
		/// <param name="textLineBreak">The break that ended the line at a word wrap, or <c>null</c> when it ended its paragraph.</param>
		internal TextLine(int firstCharIndex, int length, List<ITextLineSpan> spans, double height, double textHeight, double baseline, double lineTerminatorWidth, TextLineBreak textLineBreak) {
			this.firstCharIndex = firstCharIndex;
			this.length = length;
			this.spans = spans;
			this.height = height;
			this.textHeight = textHeight;
			this.baseline = baseline;
			this.lineTerminatorWidth = lineTerminatorWidth;
			this.textLineBreak = textLineBreak;
		}

		/// <summary>
		/// Returns the span that covers a text source character index.
		/// </summary>
		/// <param name="charIndex">The text source character index.</param>
		/// <returns>The span, or <c>null</c> when no span covers the index.</returns>
		private ITextLineSpan FindSpan(int charIndex) {
			foreach (ITextLineSpan span in this.spans) {
				if (span.ContainsCharIndex(charIndex))
					return span;
			}
			return null;
		}

		/// <summary>
		/// Gets the distance from the top of the line to its baseline.
		/// </summary>
		public double Baseline {
			get { return this.baseline; }
		}

		/// <summary>
		/// Releases the spans of the line.
		/// </summary>
		public void Dispose() {
			this.spans.Clear();
		}

		/// <summary>
		/// Returns the character at a horizontal location. A location before the line hits its first character,
		/// and one past the line hits its last character.
		/// </summary>
		/// <param name="distance">The horizontal location.</param>
		/// <returns>The <see cref="CharacterHit"/>.</returns>
		public CharacterHit GetCharacterHitFromDistance(double distance) {
			foreach (ITextLineSpan span in this.spans) {
				if (span.ContainsX(distance))
					return span.GetCharacterHitFromDistance(distance);
			}

			if ((this.spans.Count > 0) && (distance >= this.spans[this.spans.Count - 1].EndX))
				return new CharacterHit(this.firstCharIndex + Math.Max(0, this.length - 1), 0);
			return new CharacterHit(this.firstCharIndex, 0);
		}

		/// <summary>
		/// Returns the horizontal location of an edge of a character; an index past the line gives the line's right edge.
		/// </summary>
		/// <param name="characterHit">The character and edge.</param>
		/// <returns>The horizontal location.</returns>
		public double GetDistanceFromCharacterHit(CharacterHit characterHit) {
			int charIndex = characterHit.FirstCharacterIndex + characterHit.TrailingLength;
			ITextLineSpan span = this.FindSpan(charIndex);
			if (span != null)
				return span.GetDistanceFromCharacterHit(charIndex);
			if ((this.spans.Count > 0) && (charIndex >= this.spans[this.spans.Count - 1].EndCharIndex))
				return this.spans[this.spans.Count - 1].EndX;
			return (this.spans.Count > 0) ? this.spans[0].StartX : 0;
		}

		/// <summary>
		/// Returns the horizontal locations of the leading and trailing edges of a character.
		/// </summary>
		/// <param name="charIndex">The text source character index.</param>
		/// <returns>The two locations; both are the line's right edge for an index past the line.</returns>
		public Tuple<double, double> GetDistanceRange(int charIndex) {
			ITextLineSpan span = this.FindSpan(charIndex);
			if (span != null)
				return span.GetDistanceRange(charIndex);

			double x = this.GetDistanceFromCharacterHit(new CharacterHit(charIndex, 0));
			return new Tuple<double, double>(x, x);
		}

		/// <summary>
		/// Returns the bounds of a range of characters, one per span the range crosses.
		/// </summary>
		/// <param name="firstTextSourceCharacterIndex">The text source character index of the range.</param>
		/// <param name="textLength">The number of characters in the range.</param>
		/// <returns>The bounds.</returns>
		public IList<TextBounds> GetTextBounds(int firstTextSourceCharacterIndex, int textLength) {
			List<TextBounds> result = new List<TextBounds>();
			int endIndex = firstTextSourceCharacterIndex + Math.Max(0, textLength);
			foreach (ITextLineSpan span in this.spans) {
				bool overlaps = (textLength > 0)
					? ((span.StartCharIndex < endIndex) && (span.EndCharIndex > firstTextSourceCharacterIndex))
					: span.ContainsCharIndex(firstTextSourceCharacterIndex);
				if (overlaps)
					span.AppendTextBounds(result, this.height, firstTextSourceCharacterIndex, textLength);
			}
			return result;
		}

		/// <summary>
		/// Returns the break that ended the line at a word wrap.
		/// </summary>
		/// <returns>The <see cref="TextLineBreak"/>, or <c>null</c> when the line ended its paragraph.</returns>
		public TextLineBreak GetTextLineBreak() {
			return this.textLineBreak;
		}

		/// <summary>
		/// Returns the elements that draw the line, each placed at its span's location.
		/// </summary>
		/// <returns>The elements.</returns>
		public IEnumerable<UIElement> GetVisualElements() {
			foreach (ITextLineSpan span in this.spans) {
				UIElement element = span.VisualElement;
				if (element != null)
					yield return element;
			}
		}

		/// <summary>
		/// Gets the height of the line.
		/// </summary>
		public double Height {
			get { return this.height; }
		}

		/// <summary>
		/// Gets the number of text source characters in the line, including the line terminator.
		/// </summary>
		public int Length {
			get { return this.length; }
		}

		/// <summary>
		/// Gets the width drawn for the line terminator, or zero when the line has none.
		/// </summary>
		public double LineTerminatorWidth {
			get { return this.lineTerminatorWidth; }
		}

		/// <summary>
		/// Gets the spans of the line, from left to right.
		/// </summary>
		public IList<ITextLineSpan> Spans {
			get { return this.spans; }
		}

		/// <summary>
		/// Gets the height of the line's text.
		/// </summary>
		public double TextHeight {
			get { return this.textHeight; }
		}

		/// <summary>
		/// Gets the width of the line, including trailing whitespace.
		/// </summary>
		public double WidthIncludingTrailingWhitespace {
			get { return (this.spans.Count > 0) ? this.spans[this.spans.Count - 1].EndX : 0; }
		}

	}

}
