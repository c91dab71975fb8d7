using System;
using System.Collections.Generic;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;

namespace Windows.UI.Xaml.Media.TextFormatting {

	/// <summary>
	/// The base of the spans a <see cref="TextLine"/> is made of: each covers a range of text source characters
	/// placed from a horizontal location.
	/// </summary>
	internal abstract class TextLineSpanBase : ITextLineSpan {

		/// <summary>
		/// Initializes a new instance of the <c>TextLineSpanBase</c> class.
		/// </summary>
		/// <param name="charIndex">The text source character index the span starts at.</param>
		/// <param name="x">The horizontal location the span starts at.</param>
		protected TextLineSpanBase(int charIndex, double x) {
			this.StartCharIndex = charIndex;
			this.StartX = x;
		}

		/// <summary>
		/// Appends the bounds of a range of characters within the span.
		/// </summary>
		/// <param name="boundsList">The list to append to.</param>
		/// <param name="height">The height of the bounds.</param>
		/// <param name="charIndex">The text source character index of the range.</param>
		/// <param name="count">The number of characters in the range.</param>
		public abstract void AppendTextBounds(List<TextBounds> boundsList, double height, int charIndex, int count);

		/// <summary>
		/// Gets the number of text source characters the span covers.
		/// </summary>
		public int CharCount {
			get { return this.EndCharIndex - this.StartCharIndex; }
		}

		/// <summary>
		/// Returns whether the span covers a text source character index.
		/// </summary>
		/// <param name="charIndex">The text source character index.</param>
		/// <returns><c>true</c> if the span covers the index; otherwise, <c>false</c>.</returns>
		public bool ContainsCharIndex(int charIndex) {
			return (charIndex >= this.StartCharIndex) && (charIndex < this.EndCharIndex);
		}

		/// <summary>
		/// Returns whether the span covers a horizontal location.
		/// </summary>
		/// <param name="x">The horizontal location.</param>
		/// <returns><c>true</c> if the span covers the location; otherwise, <c>false</c>.</returns>
		public bool ContainsX(double x) {
			return (x >= this.StartX) && (x < this.EndX);
		}

		/// <summary>
		/// Gets the text source character index just past the span.
		/// </summary>
		public abstract int EndCharIndex { get; }

		/// <summary>
		/// Gets the horizontal location of the right edge of the span.
		/// </summary>
		public abstract double EndX { get; }

		/// <summary>
		/// Returns the character at a horizontal location within the span.
		/// </summary>
		/// <param name="x">The horizontal location.</param>
		/// <returns>The <see cref="CharacterHit"/>.</returns>
		public abstract CharacterHit GetCharacterHitFromDistance(double x);

		/// <summary>
		/// Returns the horizontal location of the leading edge of a character.
		/// </summary>
		/// <param name="charIndex">The text source character index.</param>
		/// <returns>The horizontal location.</returns>
		public abstract double GetDistanceFromCharacterHit(int charIndex);

		/// <summary>
		/// Returns the horizontal locations of the leading and trailing edges of a character.
		/// </summary>
		/// <param name="charIndex">The text source character index.</param>
		/// <returns>The two locations.</returns>
		public abstract Tuple<double, double> GetDistanceRange(int charIndex);

		/// <summary>
		/// Gets whether the span ends with the line terminator.
		/// </summary>
		public abstract bool HasLineTerminator { get; }

		/// <summary>
		/// Gets the height of the span.
		/// </summary>
		public abstract double Height { get; }

		/// <summary>
		/// Gets the text source character index the span starts at.
		/// </summary>
		public int StartCharIndex { get; private set; }

		/// <summary>
		/// Gets the horizontal location the span starts at.
		/// </summary>
		public double StartX { get; private set; }

		/// <summary>
		/// Gets the text of the span.
		/// </summary>
		public abstract string Text { get; }

		/// <summary>
		/// Gets the element that draws the span, or <c>null</c> when it draws nothing.
		/// </summary>
		public abstract UIElement VisualElement { get; }

		/// <summary>
		/// Gets the width of the span.
		/// </summary>
		public abstract double Width { get; }

	}

}
