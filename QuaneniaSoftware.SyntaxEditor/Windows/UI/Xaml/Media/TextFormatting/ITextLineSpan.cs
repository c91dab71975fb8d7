using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;

namespace Windows.UI.Xaml.Media.TextFormatting {

	/// <summary>
	/// Represents a common contract for all 'span' types in the 'Windows.UI.Xaml.Media.TextFormatting' namespace.
	/// </summary>
	internal interface ITextLineSpan {

		/// <summary>
		/// Appends framework-level proprietary <see cref="TextBounds"/> instances to the specified <see cref="List{TextBounds}"/>.
		/// </summary>
		/// <param name="boundsList">The list of <see cref="TextBounds"/> instances to append to.</param>
		/// <param name="height">The default height each appended <see cref="TextBounds"/> instance should have.</param>
		/// <param name="charIndex">The zero-based character index, in the text backing store. in which to begin generating the bounds.</param>
		/// <param name="count">The maximum number of character bounds to generate.  Specify <c>-1</c> to return all character bounds following the <paramref name="charIndex"/>.</param>
		void AppendTextBounds(List<TextBounds> boundsList, double height, int charIndex, int count);

		/// <summary>
		/// Gets the number of characters in the span.
		/// </summary>
		/// <value>The number of characters in the span.</value>
		int CharCount { get; }

		/// <summary>
		/// Returns whether the span contains an X (horizontal) coordinate.
		/// </summary>
		/// <param name="x">The horizontal coordinate.</param>
		/// <returns><c>true</c> if the span contains the horizontal coordinate; otherwise, <c>false</c>.</returns>
		bool ContainsX(double x);

		/// <summary>
		/// Returns whether the span contains a character index.
		/// </summary>
		/// <param name="charIndex">The character index to test.</param>
		/// <returns><c>true</c> if the span contains a text position; otherwise, <c>false</c>.</returns>
		bool ContainsCharIndex(int charIndex);

		/// <summary>
		/// Gets the zero-based index into the text backing store that represents the last character positioned in the <see cref="TextLine"/>.
		/// </summary>
		/// <value>The zero-based index into the text backing store that represents the last character positioned in the <see cref="TextLine"/>.</value>
		int EndCharIndex { get; }

		/// <summary>
		/// Gets the ending X (horizontal) position of the span.
		/// </summary>
		/// <value>The ending horizontal position.</value>
		double EndX { get; }

		/// <summary>
		/// Returns the character position of a specified distance (in view coordinates).
		/// </summary>
		/// <param name="x">The horizontal coordinate.</param>
		/// <returns>A value that indicates the position of the character closest to the specified horizontal coordinate.</returns>
		CharacterHit GetCharacterHitFromDistance(double x);

		/// <summary>
		/// Returns the distance for the start edge of a specified character index.
		/// </summary>
		/// <param name="charIndex">The character index of the character to return the distance for.</param>
		/// <returns>The horizontal position of the specified character.</returns>
		double GetDistanceFromCharacterHit(int charIndex);

		/// <summary>
		/// Returns a tuple containing the horizontal start and end positions of the specified character index.
		/// </summary>
		/// <param name="charIndex">The character index of the character to return the distances for.</param>
		/// <returns>A tuple containing the horizontal start and end positions of the specified character.</returns>
		Tuple<double, double> GetDistanceRange(int charIndex);

		/// <summary>
		/// Gets whether the span contains a line terminator.
		/// </summary>
		/// <value><c>true</c> if the span contains a text line terminator; otherwise, <c>false</c>.</value>
		bool HasLineTerminator { get; }

		/// <summary>
		/// Gets the height of the span including any leading above (if necessary).
		/// </summary>
		/// <value>The height of the span.</value>
		double Height { get; }

		/// <summary>
		/// Gets the zero-based index into the text backing store that represents the first character positioned in the <see cref="TextLine"/>.
		/// </summary>
		/// <value>The zero-based index into the text backing store that represents the first character positioned in the <see cref="TextLine"/>.</value>
		int StartCharIndex { get; }

		/// <summary>
		/// Gets the starting X (horizontal) position of the span.
		/// </summary>
		/// <value>The starting horizontal position.</value>
		double StartX { get; }

		/// <summary>
		/// Gets the source text for the span.
		/// </summary>
		/// <value>The source text for the span.</value>
		/// <remarks>
		/// The value of this property will be empty (i.e. <see cref="String.Empty"/>) for direct subclasses of the <see cref="ITextLineSpan"/> interface since they are abstract and not actually producing any source text.
		/// </remarks>
		string Text { get; }

		/// <summary>
		/// Gets the visual element that represents the span.
		/// </summary>
		/// <value>The visual element that represents the span.  This value will be <c>null</c> for spans that do not leverage a <see cref="Windows.UI.Xaml.UIElement"/> (i.e. <see cref="TextCharacters"/>).</value>
		UIElement VisualElement { get; }

		/// <summary>
		/// Gets the width of the span.
		/// </summary>
		/// <value>The width of the span.</value>
		double Width { get; }

	}

}
