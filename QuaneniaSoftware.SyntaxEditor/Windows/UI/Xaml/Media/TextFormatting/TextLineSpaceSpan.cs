using System;
using System.Collections.Generic;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;

namespace Windows.UI.Xaml.Media.TextFormatting {

	/// <summary>
	/// A <see cref="TextLineSpanBase"/> of one text source character that takes a fixed width and draws nothing:
	/// a tab (up to the next tab stop) or a reserved space (an intra-text spacer or a collapsed region).
	/// </summary>
	internal class TextLineSpaceSpan : TextLineSpanBase {

		private double baseline;
		private double height;
		private string text;
		private double width;

		/// <summary>
		/// Initializes a new instance of the <c>TextLineSpaceSpan</c> class.
		/// </summary>
		/// <param name="charIndex">The text source character index of the span.</param>
		/// <param name="x">The horizontal location the span starts at.</param>
		/// <param name="width">The width of the span.</param>
		/// <param name="height">The height of the span.</param>
		/// <param name="baseline">The distance from the top of the span to its baseline.</param>
		/// <param name="text">The character the span stands for.</param>
		public TextLineSpaceSpan(int charIndex, double x, double width, double height, double baseline, string text) : base(charIndex, x) {
			this.width = Math.Max(0, width);
			this.height = Math.Max(0, height);
			this.baseline = baseline;
			this.text = text;
		}

		/// <summary>
		/// Appends the bounds of a range of characters within the span: the whole span when the range covers its character.
		/// </summary>
		/// <param name="boundsList">The list to append to.</param>
		/// <param name="height">The height of the bounds.</param>
		/// <param name="charIndex">The text source character index of the range.</param>
		/// <param name="count">The number of characters in the range.</param>
		public sealed override void AppendTextBounds(List<TextBounds> boundsList, double height, int charIndex, int count) {
			bool coversCharacter = (charIndex <= this.StartCharIndex) && (charIndex + count > this.StartCharIndex);
			double beginX = (charIndex > this.StartCharIndex) ? this.EndX : this.StartX;
			boundsList.Add(new TextBounds(beginX, 0, coversCharacter ? this.width : 0, height, FlowDirection.LeftToRight));
		}

		/// <summary>
		/// Gets the distance from the top of the span to its baseline.
		/// </summary>
		public double Baseline {
			get { return this.baseline; }
		}

		/// <summary>
		/// Returns the character at a horizontal location: the span's only character.
		/// </summary>
		/// <param name="x">The horizontal location.</param>
		/// <returns>The <see cref="CharacterHit"/>.</returns>
		public sealed override CharacterHit GetCharacterHitFromDistance(double x) {
			return new CharacterHit(this.StartCharIndex, 0);
		}

		/// <summary>
		/// Returns the horizontal location of the leading edge of a character.
		/// </summary>
		/// <param name="charIndex">The text source character index.</param>
		/// <returns>The horizontal location.</returns>
		public sealed override double GetDistanceFromCharacterHit(int charIndex) {
			return (charIndex > this.StartCharIndex) ? this.EndX : this.StartX;
		}

		/// <summary>
		/// Returns the horizontal locations of the leading and trailing edges of the span's character.
		/// </summary>
		/// <param name="charIndex">The text source character index.</param>
		/// <returns>The two locations.</returns>
		public sealed override Tuple<double, double> GetDistanceRange(int charIndex) {
			return new Tuple<double, double>(this.StartX, this.EndX);
		}

		/// <summary>
		/// Gets whether the span ends with the line terminator; it never does.
		/// </summary>
		public sealed override bool HasLineTerminator {
			get { return false; }
		}

		/// <summary>
		/// Gets the height of the span.
		/// </summary>
		public sealed override double Height {
			get { return this.height; }
		}

		/// <summary>
		/// Gets the character the span stands for.
		/// </summary>
		public sealed override string Text {
			get { return this.text; }
		}

		/// <summary>
		/// Gets the element that draws the span; there is none.
		/// </summary>
		public sealed override UIElement VisualElement {
			get { return null; }
		}

		/// <summary>
		/// Gets the width of the span.
		/// </summary>
		public sealed override double Width {
			get { return this.width; }
		}

		/// <summary>
		/// Gets the text source character index just past the span.
		/// </summary>
		public sealed override int EndCharIndex {
			get { return this.StartCharIndex + 1; }
		}

		/// <summary>
		/// Gets the horizontal location of the right edge of the span.
		/// </summary>
		public sealed override double EndX {
			get { return this.StartX + this.width; }
		}

	}

}
