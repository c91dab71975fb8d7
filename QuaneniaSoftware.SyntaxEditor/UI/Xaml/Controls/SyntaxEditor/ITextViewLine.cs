using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Undo;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides a view line: the part of a document line that a view displays on one row.
	/// </summary>
	public interface ITextViewLine {

		/// <summary>
		/// Gets the distance from the top of the line to the text baseline.
		/// </summary>
		double Baseline { get; }

		/// <summary>
		/// Gets the bounds of the line within the text area.
		/// </summary>
		Rect Bounds { get; }

		/// <summary>
		/// Gets the number of characters in the line, excluding the line terminator.
		/// </summary>
		int CharacterCount { get; }

		/// <summary>
		/// Returns the offset of a character index of the line.
		/// </summary>
		/// <param name="characterIndex">The zero-based character index.</param>
		/// <returns>The offset.</returns>
		int CharacterIndexToOffset(int characterIndex);

		/// <summary>
		/// Returns the position of a character index of the line.
		/// </summary>
		/// <param name="characterIndex">The zero-based character index.</param>
		/// <returns>The <see cref="TextPosition"/>.</returns>
		TextPosition CharacterIndexToPosition(int characterIndex);

		/// <summary>
		/// Gets the end offset of the line, excluding the line terminator.
		/// </summary>
		int EndOffset { get; }

		/// <summary>
		/// Gets the end offset of the line, including the line terminator.
		/// </summary>
		int EndOffsetIncludingLineTerminator { get; }

		/// <summary>
		/// Gets the end position of the line.
		/// </summary>
		TextPosition EndPosition { get; }

		/// <summary>
		/// Gets the index of the first non-whitespace character of the line.
		/// </summary>
		int FirstNonWhitespaceCharacterIndex { get; }

		/// <summary>
		/// Gets the offset of the first non-whitespace character of the line.
		/// </summary>
		int FirstNonWhitespaceOffset { get; }

		/// <summary>
		/// Returns the bounds of the character at an offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The <see cref="TextBounds"/> of the character.</returns>
		TextBounds GetCharacterBounds(int offset);

		/// <summary>
		/// Returns the bounds of the character at a position.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The <see cref="TextBounds"/> of the character.</returns>
		TextBounds GetCharacterBounds(TextPosition position);

		/// <summary>
		/// Returns the zero-based column of an offset, with tabs expanded.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The column.</returns>
		int GetCharacterColumn(int offset);

		/// <summary>
		/// Returns the zero-based column of a position, with tabs expanded.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The column.</returns>
		int GetCharacterColumn(TextPosition position);

		/// <summary>
		/// Returns the bounds of the intra-text spacer with a tag key.
		/// </summary>
		/// <param name="tagKey">The key of the spacer's tag.</param>
		/// <returns>The <see cref="TextBounds"/> of the spacer.</returns>
		TextBounds GetIntraTextSpacerBounds(object tagKey);

		/// <summary>
		/// Returns the intra-text spacer tag at a character index.
		/// </summary>
		/// <param name="characterIndex">The zero-based character index.</param>
		/// <returns>The tag range, or <c>null</c> when there is none.</returns>
		TagSnapshotRange<IIntraTextSpacerTag> GetIntraTextSpacerTag(int characterIndex);

		/// <summary>
		/// Returns the intra-text spacer tags of a type in the line.
		/// </summary>
		/// <typeparam name="TTag">The type of tag.</typeparam>
		/// <returns>The tag ranges.</returns>
		IEnumerable<TagSnapshotRange<TTag>> GetIntraTextSpacerTags<TTag>() where TTag : IIntraTextSpacerTag;

		/// <summary>
		/// Returns the bounds of a text range within the line.
		/// </summary>
		/// <param name="textRange">The text range.</param>
		/// <returns>The bounds, one per run of the same flow direction.</returns>
		IList<TextBounds> GetTextBounds(TextRange textRange);

		/// <summary>
		/// Returns the bounds of a position range within the line.
		/// </summary>
		/// <param name="positionRange">The position range.</param>
		/// <returns>The bounds, one per run of the same flow direction.</returns>
		IList<TextBounds> GetTextBounds(TextPositionRange positionRange);

		/// <summary>
		/// Gets whether the line ends at a line terminator rather than at a word wrap.
		/// </summary>
		bool HasHardLineBreak { get; }

		/// <summary>
		/// Gets the indent of the line, in columns.
		/// </summary>
		int IndentAmount { get; }

		/// <summary>
		/// Gets whether this is the first line of the document.
		/// </summary>
		bool IsFirstLine { get; }

		/// <summary>
		/// Gets whether this is the last line of the document.
		/// </summary>
		bool IsLastLine { get; }

		/// <summary>
		/// Returns the character index of an offset within the line.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The zero-based character index.</returns>
		int OffsetToCharacterIndex(int offset);

		/// <summary>
		/// Gets the position range of the line.
		/// </summary>
		TextPositionRange PositionRange { get; }

		/// <summary>
		/// Returns the character index of a position within the line.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The zero-based character index.</returns>
		int PositionToCharacterIndex(TextPosition position);

		/// <summary>
		/// Gets how the line's text relates to the document's last save point.
		/// </summary>
		SavePointChangeType SavePointChangeType { get; }

		/// <summary>
		/// Gets the size of the line.
		/// </summary>
		Size Size { get; }

		/// <summary>
		/// Gets the snapshot range of the line, excluding the line terminator.
		/// </summary>
		TextSnapshotRange SnapshotRange { get; }

		/// <summary>
		/// Gets the snapshot range of the line, including the line terminator.
		/// </summary>
		TextSnapshotRange SnapshotRangeIncludingLineTerminator { get; }

		/// <summary>
		/// Gets the start offset of the line.
		/// </summary>
		int StartOffset { get; }

		/// <summary>
		/// Gets the start position of the line.
		/// </summary>
		TextPosition StartPosition { get; }

		/// <summary>
		/// Gets the text of the line.
		/// </summary>
		string Text { get; }

		/// <summary>
		/// Gets the text range of the line, excluding the line terminator.
		/// </summary>
		TextRange TextRange { get; }

		/// <summary>
		/// Gets the text range of the line, including the line terminator.
		/// </summary>
		TextRange TextRangeIncludingLineTerminator { get; }

		/// <summary>
		/// Gets the vertical offset of the line within the text area.
		/// </summary>
		double TranslationY { get; }

		/// <summary>
		/// Gets how much of the line is visible.
		/// </summary>
		TextViewLineVisibility Visibility { get; }

		/// <summary>
		/// Gets the zero-based index of the line among the rows its document line wraps to.
		/// </summary>
		int WordWrapIndex { get; }

	}

}
