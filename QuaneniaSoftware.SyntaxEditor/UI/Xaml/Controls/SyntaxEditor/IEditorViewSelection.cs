using System.Collections.Generic;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the selection of a view: an anchor (start) and the caret (end).
	/// </summary>
	public interface IEditorViewSelection {

		/// <summary>
		/// Captures the selection so it can be restored after text changes.
		/// </summary>
		/// <returns>The <see cref="IEditorViewSelectionState"/> that was captured.</returns>
		IEditorViewSelectionState CaptureState();

		/// <summary>
		/// Captures the selection so it can be restored after text changes.
		/// </summary>
		/// <param name="trackingModes">How the captured range is tracked through text changes.</param>
		/// <returns>The <see cref="IEditorViewSelectionState"/> that was captured.</returns>
		IEditorViewSelectionState CaptureState(TextRangeTrackingModes trackingModes);

		/// <summary>
		/// Contracts the selection to the code block it was expanded from.
		/// </summary>
		void CodeBlockContract();

		/// <summary>
		/// Expands the selection to the code block that contains it.
		/// </summary>
		void CodeBlockExpand();

		/// <summary>
		/// Collapses the selection to its first position.
		/// </summary>
		void CollapseLeft();

		/// <summary>
		/// Collapses the selection to its last position.
		/// </summary>
		void CollapseRight();

		/// <summary>
		/// Gets or sets the offset of the caret.
		/// </summary>
		int EndOffset { get; set; }

		/// <summary>
		/// Gets or sets the position of the caret.
		/// </summary>
		TextPosition EndPosition { get; set; }

		/// <summary>
		/// Gets the caret as an offset of the view's current snapshot.
		/// </summary>
		TextSnapshotOffset EndSnapshotOffset { get; }

		/// <summary>
		/// Gets the lower of the start and end offsets.
		/// </summary>
		int FirstOffset { get; }

		/// <summary>
		/// Gets the lower of the start and end positions.
		/// </summary>
		TextPosition FirstPosition { get; }

		/// <summary>
		/// Returns the character index range that a block selection covers on each of its lines.
		/// </summary>
		/// <param name="allowVirtualSpace">Whether ranges may reach past the line ends.</param>
		/// <param name="minimumLineCount">The number of lines the selection must span for ranges to be returned.</param>
		/// <returns>The ranges, first line first; or <c>null</c> when the selection is not such a block.</returns>
		QuaneniaSoftware.Text.Utility.Range[] GetCharacterIndexRanges(bool allowVirtualSpace, int minimumLineCount);

		/// <summary>
		/// Returns the selected text ranges: one range, or one per line in block mode.
		/// </summary>
		/// <returns>The selected text ranges.</returns>
		IList<TextRange> GetTextRanges();

		/// <summary>
		/// Gets whether the start position is at or before the end position.
		/// </summary>
		bool IsNormalized { get; }

		/// <summary>
		/// Gets whether nothing is selected.
		/// </summary>
		bool IsZeroLength { get; }

		/// <summary>
		/// Gets the higher of the start and end offsets.
		/// </summary>
		int LastOffset { get; }

		/// <summary>
		/// Gets the higher of the start and end positions.
		/// </summary>
		TextPosition LastPosition { get; }

		/// <summary>
		/// Gets the number of selected characters.
		/// </summary>
		int Length { get; }

		/// <summary>
		/// Gets the selection mode.
		/// </summary>
		SelectionModes Mode { get; }

		/// <summary>
		/// Gets the selection as a position range.
		/// </summary>
		TextPositionRange PositionRange { get; }

		/// <summary>
		/// Gets the horizontal location, in pixels, that vertical caret moves try to keep.
		/// </summary>
		double PreferredHorizontalLocation { get; }

		/// <summary>
		/// Selects a range of offsets.
		/// </summary>
		/// <param name="startOffset">The anchor offset.</param>
		/// <param name="length">The length; negative selects backwards.</param>
		void SelectRange(int startOffset, int length);

		/// <summary>
		/// Selects a range of offsets in a selection mode.
		/// </summary>
		/// <param name="startOffset">The anchor offset.</param>
		/// <param name="length">The length; negative selects backwards.</param>
		/// <param name="mode">The selection mode.</param>
		void SelectRange(int startOffset, int length, SelectionModes mode);

		/// <summary>
		/// Selects a text range, from its start offset (the anchor) to its end offset (the caret).
		/// </summary>
		/// <param name="textRange">The text range.</param>
		void SelectRange(TextRange textRange);

		/// <summary>
		/// Selects from one position to another.
		/// </summary>
		/// <param name="startPosition">The anchor position.</param>
		/// <param name="endPosition">The caret position.</param>
		void SelectRange(TextPosition startPosition, TextPosition endPosition);

		/// <summary>
		/// Selects from one position to another in a selection mode.
		/// </summary>
		/// <param name="startPosition">The anchor position.</param>
		/// <param name="endPosition">The caret position.</param>
		/// <param name="mode">The selection mode.</param>
		void SelectRange(TextPosition startPosition, TextPosition endPosition, SelectionModes mode);

		/// <summary>
		/// Selects a position range in a selection mode.
		/// </summary>
		/// <param name="positionRange">The position range.</param>
		/// <param name="mode">The selection mode.</param>
		void SelectRange(TextPositionRange positionRange, SelectionModes mode);

		/// <summary>
		/// Selects a position range in a selection mode.
		/// </summary>
		/// <param name="positionRange">The position range.</param>
		/// <param name="mode">The selection mode.</param>
		/// <param name="retainPreferredHorizontalLocation">Whether the preferred horizontal location is kept rather than taken from the new caret.</param>
		void SelectRange(TextPositionRange positionRange, SelectionModes mode, bool retainPreferredHorizontalLocation);

		/// <summary>
		/// Selects the word at the caret.
		/// </summary>
		void SelectWord();

		/// <summary>
		/// Gets the selection as a range of the view's current snapshot.
		/// </summary>
		TextSnapshotRange SnapshotRange { get; }

		/// <summary>
		/// Gets or sets the offset of the anchor; setting it collapses the selection there.
		/// </summary>
		int StartOffset { get; set; }

		/// <summary>
		/// Gets or sets the position of the anchor; setting it collapses the selection there.
		/// </summary>
		TextPosition StartPosition { get; set; }

		/// <summary>
		/// Gets the selection as a text range, from the start offset to the end offset.
		/// </summary>
		TextRange TextRange { get; }

	}

}
