using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using Range = QuaneniaSoftware.Text.Utility.Range;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Works out the character ranges that a block selection covers on each of its lines, by display column
	/// with tabs expanded.
	/// </summary>
	internal static class BlockSelectionCalculator {

		/// <summary>
		/// Returns the display column of a character index on a line, with tabs expanded to the next tab stop and
		/// characters past the line end counted as virtual space.
		/// </summary>
		/// <param name="lineText">The text of the line.</param>
		/// <param name="character">The character index.</param>
		/// <param name="tabSize">The tab size.</param>
		/// <returns>The display column.</returns>
		public static int GetColumn(string lineText, int character, int tabSize) {
			int column = 0;
			int count = Math.Min(character, lineText.Length);
			for (int index = 0; index < count; index++)
				column = (lineText[index] == '\t' ? column + tabSize - (column % tabSize) : column + 1);
			return column + Math.Max(0, character - lineText.Length);
		}

		/// <summary>
		/// Returns the character index at a display column of a line.
		/// </summary>
		/// <param name="lineText">The text of the line.</param>
		/// <param name="column">The display column.</param>
		/// <param name="tabSize">The tab size.</param>
		/// <param name="roundUp">Whether a column inside a tab gives the index after the tab; otherwise, the tab's index.</param>
		/// <param name="allowVirtualSpace">Whether a column past the line end gives an index past the line end; otherwise, the line length.</param>
		/// <returns>The character index.</returns>
		public static int GetCharacterIndex(string lineText, int column, int tabSize, bool roundUp, bool allowVirtualSpace) {
			int currentColumn = 0;
			for (int index = 0; index < lineText.Length; index++) {
				if (currentColumn >= column)
					return index;
				int nextColumn = (lineText[index] == '\t' ? currentColumn + tabSize - (currentColumn % tabSize) : currentColumn + 1);
				if (nextColumn > column)
					return (roundUp ? index + 1 : index);
				currentColumn = nextColumn;
			}
			return lineText.Length + (allowVirtualSpace ? Math.Max(0, column - currentColumn) : 0);
		}

		/// <summary>
		/// Returns the character index range that a block selection covers on each of its lines, first line first.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/>.</param>
		/// <param name="startPosition">The position where the block selection starts.</param>
		/// <param name="endPosition">The position where the block selection ends (the caret).</param>
		/// <param name="tabSize">The tab size.</param>
		/// <param name="allowVirtualSpace">Whether ranges may reach past the line ends.</param>
		/// <returns>One <see cref="Range"/> of character indexes per line.</returns>
		public static Range[] GetCharacterIndexRanges(ITextSnapshot snapshot, TextPosition startPosition, TextPosition endPosition, int tabSize, bool allowVirtualSpace) {
			int firstLine = Math.Max(0, Math.Min(startPosition.Line, endPosition.Line));
			int lastLine = Math.Min(snapshot.Lines.Count - 1, Math.Max(startPosition.Line, endPosition.Line));
			int startColumn = GetColumn(snapshot.Lines[Math.Min(startPosition.Line, snapshot.Lines.Count - 1)].Text, startPosition.Character, tabSize);
			int endColumn = GetColumn(snapshot.Lines[Math.Min(endPosition.Line, snapshot.Lines.Count - 1)].Text, endPosition.Character, tabSize);
			int minColumn = Math.Min(startColumn, endColumn);
			int maxColumn = Math.Max(startColumn, endColumn);

			Range[] ranges = new Range[Math.Max(0, lastLine - firstLine + 1)];
			for (int line = firstLine; line <= lastLine; line++) {
				string lineText = snapshot.Lines[line].Text;
				ranges[line - firstLine] = new Range(
					GetCharacterIndex(lineText, minColumn, tabSize, false, allowVirtualSpace),
					GetCharacterIndex(lineText, maxColumn, tabSize, true, allowVirtualSpace));
			}
			return ranges;
		}

		/// <summary>
		/// Returns the text range that a block selection covers on each of its lines, first line first, without
		/// virtual space.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/>.</param>
		/// <param name="startPosition">The position where the block selection starts.</param>
		/// <param name="endPosition">The position where the block selection ends (the caret).</param>
		/// <param name="tabSize">The tab size.</param>
		/// <returns>One <see cref="TextRange"/> per line.</returns>
		public static IList<TextRange> GetTextRanges(ITextSnapshot snapshot, TextPosition startPosition, TextPosition endPosition, int tabSize) {
			Range[] ranges = GetCharacterIndexRanges(snapshot, startPosition, endPosition, tabSize, false);
			int firstLine = Math.Max(0, Math.Min(startPosition.Line, endPosition.Line));
			List<TextRange> textRanges = new List<TextRange>(ranges.Length);
			for (int index = 0; index < ranges.Length; index++) {
				int lineStart = snapshot.Lines[firstLine + index].StartOffset;
				textRanges.Add(new TextRange(lineStart + ranges[index].Min, lineStart + ranges[index].Max));
			}
			return textRanges;
		}

	}
}
