using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Finds positions relative to other positions as the view displays them.
	/// </summary>
	public interface ITextPositionFinder {

		/// <summary>
		/// Returns the position a number of characters away from a position.
		/// </summary>
		/// <param name="position">The starting position.</param>
		/// <param name="characterDelta">The number of characters to move; negative moves left.</param>
		/// <param name="canMoveToOtherLines">Whether the move may continue onto the previous or next line.</param>
		/// <param name="allowVirtualSpace">Whether the result may lie in virtual space past the line end.</param>
		/// <returns>The <see cref="TextPosition"/> that was found.</returns>
		TextPosition GetPositionForCharacterDelta(TextPosition position, int characterDelta, bool canMoveToOtherLines, bool allowVirtualSpace);

		/// <summary>
		/// Returns the position at the end of the view line that contains a position.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The <see cref="TextPosition"/> at the end of the line.</returns>
		TextPosition GetPositionForLineEnd(TextPosition position);

		/// <summary>
		/// Returns the position a number of view lines away from a position, at the same horizontal location.
		/// </summary>
		/// <param name="position">The starting position.</param>
		/// <param name="lineDelta">The number of view lines to move; negative moves up.</param>
		/// <param name="usePreferredHorizontalLocation">Whether the selection's preferred horizontal location is kept rather than the position's own.</param>
		/// <param name="allowVirtualSpace">Whether the result may lie in virtual space past the line end.</param>
		/// <returns>The <see cref="TextPosition"/> that was found.</returns>
		TextPosition GetPositionForLineDelta(TextPosition position, int lineDelta, bool usePreferredHorizontalLocation, bool allowVirtualSpace);

		/// <summary>
		/// Returns the position of an offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The <see cref="TextPosition"/> of the offset.</returns>
		TextPosition OffsetToPosition(int offset);

		/// <summary>
		/// Returns the offset of a position.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The offset of the position.</returns>
		int PositionToOffset(TextPosition position);

	}

}
