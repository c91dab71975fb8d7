using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using Range = QuaneniaSoftware.Text.Utility.Range;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Represents the selection of an <see cref="IEditorView"/>: an anchor (start) and a caret (end) position,
	/// in continuous-stream or block mode.
	/// </summary>
	internal class EditorViewSelection : IEditorViewSelection, ITextRangeProvider {

		private CodeBlockSelectionManager codeBlockSelectionManager = new CodeBlockSelectionManager();
		private TextPosition endPosition;
		private SelectionModes mode = SelectionModes.ContinuousStream;
		private double preferredHorizontalLocation = -1;
		private TextPosition startPosition;
		private Primitives.EditorView view;

		#region EditorViewSelection.SelectionState Class

		/// <summary>
		/// Represents a captured selection, tracked through later text changes.
		/// </summary>
		private class SelectionState : IEditorViewSelectionState {

			private TextSnapshotRange snapshotRange;
			private SelectionModes mode;
			private EditorViewSelection selection;
			private TextRangeTrackingModes trackingModes;

			public SelectionState(EditorViewSelection selection, TextRangeTrackingModes trackingModes) {
				this.selection = selection;
				this.mode = selection.Mode;
				this.trackingModes = trackingModes;
				this.snapshotRange = selection.SnapshotRange;
			}

			/// <summary>
			/// Selects the captured range again, moved through the text changes made since.
			/// </summary>
			public void Restore() {
				TextRange textRange = this.snapshotRange.TranslateTo(this.selection.view.CurrentSnapshot, this.trackingModes).TextRange;
				this.selection.SelectRange(this.selection.view.OffsetToPosition(textRange.StartOffset), this.selection.view.OffsetToPosition(textRange.EndOffset), this.mode);
			}
		}

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorViewSelection"/> class.
		/// </summary>
		/// <param name="view">The view that owns the selection.</param>
		internal EditorViewSelection(Primitives.EditorView view) {
			this.view = view;
		}

		/// <summary>
		/// Returns the offset of a position, clamped to its line so that virtual space maps to the line end.
		/// </summary>
		private int GetOffset(TextPosition position) {
			ITextSnapshot snapshot = this.view.CurrentSnapshot;
			if ((snapshot == null) || (position.Line < 0))
				return 0;
			if (position.Line >= snapshot.Lines.Count)
				return snapshot.Length;
			ITextSnapshotLine line = snapshot.Lines[position.Line];
			return line.StartOffset + Math.Max(0, Math.Min(position.Character, line.Length));
		}

		/// <summary>
		/// Sets both positions and the mode, and notifies the view when the selection changed.
		/// </summary>
		private void SetPositions(TextPosition start, TextPosition end, SelectionModes newMode, bool retainPreferredHorizontalLocation) {
			if ((newMode == SelectionModes.Block) && (!this.view.SyntaxEditor.IsSelectionModeAllowed(SelectionModes.Block)))
				newMode = SelectionModes.ContinuousStream;
			if (!this.view.IsVirtualSpaceAllowed(end))
				end = this.ClampToLine(end);
			if (!this.view.IsVirtualSpaceAllowed(start))
				start = this.ClampToLine(start);

			if ((start == this.startPosition) && (end == this.endPosition) && (newMode == this.mode))
				return;

			this.startPosition = start;
			this.endPosition = end;
			this.mode = newMode;
			// The preferred location stays valid while the caret stands where a vertical move left it
			if (retainPreferredHorizontalLocation)
				this.PreferredHorizontalLocationPosition = end;
			this.view.NotifySelectionChanged();
		}

		/// <summary>
		/// Returns the position moved into the snapshot and onto its line's text.
		/// </summary>
		private TextPosition ClampToLine(TextPosition position) {
			ITextSnapshot snapshot = this.view.CurrentSnapshot;
			if (snapshot == null)
				return new TextPosition(0, 0);
			int line = Math.Max(0, Math.Min(position.Line, snapshot.Lines.Count - 1));
			return new TextPosition(line, Math.Max(0, Math.Min(position.Character, snapshot.Lines[line].Length)));
		}

		/// <summary>
		/// Moves the selection into a new snapshot after a text change.
		/// </summary>
		internal void TranslateTo(ITextSnapshot oldSnapshot, ITextSnapshot newSnapshot) {
			if ((oldSnapshot == null) || (newSnapshot == null) || (oldSnapshot == newSnapshot))
				return;
			TextSnapshotOffset start = new TextSnapshotOffset(oldSnapshot, this.StartOffsetIn(oldSnapshot)).TranslateTo(newSnapshot);
			TextSnapshotOffset end = new TextSnapshotOffset(oldSnapshot, this.EndOffsetIn(oldSnapshot)).TranslateTo(newSnapshot);
			this.startPosition = newSnapshot.OffsetToPosition(start.Offset);
			this.endPosition = newSnapshot.OffsetToPosition(end.Offset);
		}

		private int StartOffsetIn(ITextSnapshot snapshot) {
			int line = Math.Min(this.startPosition.Line, snapshot.Lines.Count - 1);
			return snapshot.Lines[line].StartOffset + Math.Min(this.startPosition.Character, snapshot.Lines[line].Length);
		}

		private int EndOffsetIn(ITextSnapshot snapshot) {
			int line = Math.Min(this.endPosition.Line, snapshot.Lines.Count - 1);
			return snapshot.Lines[line].StartOffset + Math.Min(this.endPosition.Character, snapshot.Lines[line].Length);
		}

		/// <summary>
		/// Captures the selection so that it can be restored later.
		/// </summary>
		public IEditorViewSelectionState CaptureState() {
			return this.CaptureState(TextRangeTrackingModes.Default);
		}

		/// <summary>
		/// Captures the selection so that it can be restored later, tracked with the modes given.
		/// </summary>
		public IEditorViewSelectionState CaptureState(TextRangeTrackingModes trackingModes) {
			return new SelectionState(this, trackingModes);
		}

		/// <summary>
		/// Selects the code block that was selected before the last <see cref="CodeBlockExpand"/>.
		/// </summary>
		public void CodeBlockContract() {
			TextSnapshotRange snapshotRange = this.codeBlockSelectionManager.Contract();
			if (!snapshotRange.IsDeleted) {
				TextRange textRange = snapshotRange.TranslateTo(this.view.CurrentSnapshot, TextRangeTrackingModes.Default).TextRange;
				this.SetPositions(this.view.OffsetToPosition(textRange.StartOffset), this.view.OffsetToPosition(textRange.EndOffset), SelectionModes.ContinuousStream, false);
			}
		}

		/// <summary>
		/// Selects the code block that contains the selection.
		/// </summary>
		public void CodeBlockExpand() {
			TextSnapshotRange snapshotRange = this.codeBlockSelectionManager.Expand(this.SnapshotRange);
			if (!snapshotRange.IsDeleted) {
				TextRange textRange = snapshotRange.TextRange;
				this.SetPositions(this.view.OffsetToPosition(textRange.StartOffset), this.view.OffsetToPosition(textRange.EndOffset), SelectionModes.ContinuousStream, false);
			}
		}

		/// <summary>
		/// Collapses the selection to its first position.
		/// </summary>
		public void CollapseLeft() {
			TextPosition position = this.FirstPosition;
			this.SetPositions(position, position, SelectionModes.ContinuousStream, false);
		}

		/// <summary>
		/// Collapses the selection to its last position.
		/// </summary>
		public void CollapseRight() {
			TextPosition position = this.LastPosition;
			this.SetPositions(position, position, SelectionModes.ContinuousStream, false);
		}

		/// <summary>
		/// Gets or sets the offset of the caret end of the selection; setting it collapses the selection there.
		/// </summary>
		public int EndOffset {
			get { return this.GetOffset(this.endPosition); }
			set { this.EndPosition = this.view.OffsetToPosition(value); }
		}

		/// <summary>
		/// Gets or sets the caret end of the selection; setting it keeps the anchor, extending the selection.
		/// </summary>
		public TextPosition EndPosition {
			get { return this.endPosition; }
			set { this.SetPositions(this.startPosition, value, this.mode, false); }
		}

		/// <summary>
		/// Gets the caret end of the selection as a snapshot offset.
		/// </summary>
		public TextSnapshotOffset EndSnapshotOffset {
			get { return new TextSnapshotOffset(this.view.CurrentSnapshot, this.EndOffset); }
		}

		/// <summary>
		/// Gets the lesser offset of the selection.
		/// </summary>
		public int FirstOffset {
			get { return Math.Min(this.StartOffset, this.EndOffset); }
		}

		/// <summary>
		/// Gets the lesser position of the selection.
		/// </summary>
		public TextPosition FirstPosition {
			get { return (this.startPosition <= this.endPosition ? this.startPosition : this.endPosition); }
		}

		/// <summary>
		/// Returns the character index range that a block selection covers on each of its lines.
		/// </summary>
		/// <param name="allowVirtualSpace">Whether ranges may reach past the line ends.</param>
		/// <param name="minimumLineCount">The number of lines the selection must span for ranges to be returned.</param>
		/// <returns>The ranges, first line first; or <c>null</c> when the selection is not a block of at least <paramref name="minimumLineCount"/> lines.</returns>
		public Range[] GetCharacterIndexRanges(bool allowVirtualSpace, int minimumLineCount) {
			if ((this.mode != SelectionModes.Block) || (this.PositionRange.Lines < minimumLineCount))
				return null;
			return BlockSelectionCalculator.GetCharacterIndexRanges(this.view.CurrentSnapshot, this.startPosition, this.endPosition, this.view.TabSize, allowVirtualSpace);
		}

		/// <summary>
		/// Returns the text ranges of the selection: one per line for a block selection; otherwise, one.
		/// </summary>
		public IList<TextRange> GetTextRanges() {
			if (this.mode == SelectionModes.Block)
				return BlockSelectionCalculator.GetTextRanges(this.view.CurrentSnapshot, this.startPosition, this.endPosition, this.view.TabSize);
			return new TextRange[] { this.TextRange };
		}

		/// <summary>
		/// Gets whether the start is not after the end.
		/// </summary>
		public bool IsNormalized {
			get { return (this.startPosition <= this.endPosition); }
		}

		/// <summary>
		/// Gets whether the start and end positions are the same.
		/// </summary>
		public bool IsZeroLength {
			get { return (this.startPosition == this.endPosition); }
		}

		/// <summary>
		/// Gets the greater offset of the selection.
		/// </summary>
		public int LastOffset {
			get { return Math.Max(this.StartOffset, this.EndOffset); }
		}

		/// <summary>
		/// Gets the greater position of the selection.
		/// </summary>
		public TextPosition LastPosition {
			get { return (this.startPosition <= this.endPosition ? this.endPosition : this.startPosition); }
		}

		/// <summary>
		/// Gets the number of characters between the selection's offsets.
		/// </summary>
		public int Length {
			get { return Math.Abs(this.EndOffset - this.StartOffset); }
		}

		/// <summary>
		/// Gets the selection mode.
		/// </summary>
		public SelectionModes Mode {
			get { return this.mode; }
		}

		/// <summary>
		/// Gets the start and end positions.
		/// </summary>
		public TextPositionRange PositionRange {
			get { return new TextPositionRange(this.startPosition, this.endPosition); }
		}

		/// <summary>
		/// Gets or sets the horizontal location (in text area pixels, or a display column before the view is laid
		/// out) that the caret keeps while it moves up and down, or <c>-1</c> when none.
		/// </summary>
		public double PreferredHorizontalLocation {
			get { return this.preferredHorizontalLocation; }
			internal set { this.preferredHorizontalLocation = value; }
		}

		/// <summary>
		/// Gets or sets the caret position for which <see cref="PreferredHorizontalLocation"/> holds; at any other
		/// position a vertical move takes the caret's own location instead.
		/// </summary>
		internal TextPosition PreferredHorizontalLocationPosition { get; set; }

		/// <summary>
		/// Selects the range from an offset of the length given.
		/// </summary>
		public void SelectRange(int startOffset, int length) {
			this.SelectRange(startOffset, length, SelectionModes.ContinuousStream);
		}

		/// <summary>
		/// Selects the range from an offset of the length given, in the mode given.
		/// </summary>
		public void SelectRange(int startOffset, int length, SelectionModes mode) {
			this.SetPositions(this.view.OffsetToPosition(startOffset), this.view.OffsetToPosition(startOffset + length), mode, false);
		}

		/// <summary>
		/// Selects a text range.
		/// </summary>
		public void SelectRange(TextRange textRange) {
			this.SelectRange(textRange.StartOffset, textRange.EndOffset - textRange.StartOffset);
		}

		/// <summary>
		/// Selects from one position to another.
		/// </summary>
		public void SelectRange(TextPosition startPosition, TextPosition endPosition) {
			this.SetPositions(startPosition, endPosition, SelectionModes.ContinuousStream, false);
		}

		/// <summary>
		/// Selects from one position to another, in the mode given.
		/// </summary>
		public void SelectRange(TextPosition startPosition, TextPosition endPosition, SelectionModes mode) {
			this.SetPositions(startPosition, endPosition, mode, false);
		}

		/// <summary>
		/// Selects a position range in the mode given.
		/// </summary>
		public void SelectRange(TextPositionRange positionRange, SelectionModes mode) {
			this.SetPositions(positionRange.StartPosition, positionRange.EndPosition, mode, false);
		}

		/// <summary>
		/// Selects a position range in the mode given, optionally keeping the preferred horizontal location.
		/// </summary>
		public void SelectRange(TextPositionRange positionRange, SelectionModes mode, bool retainPreferredHorizontalLocation) {
			this.SetPositions(positionRange.StartPosition, positionRange.EndPosition, mode, retainPreferredHorizontalLocation);
		}

		/// <summary>
		/// Selects the word at the caret.
		/// </summary>
		public void SelectWord() {
			TextRange textRange = this.view.GetCurrentWordTextRange();
			if (!textRange.IsDeleted)
				this.SelectRange(textRange);
		}

		/// <summary>
		/// Gets the selected range of the current snapshot.
		/// </summary>
		public TextSnapshotRange SnapshotRange {
			get { return new TextSnapshotRange(this.view.CurrentSnapshot, this.TextRange); }
		}

		/// <summary>
		/// Gets or sets the offset of the anchor; setting it collapses the selection there.
		/// </summary>
		public int StartOffset {
			get { return this.GetOffset(this.startPosition); }
			set { this.StartPosition = this.view.OffsetToPosition(value); }
		}

		/// <summary>
		/// Gets or sets the anchor position; setting it collapses the selection there.
		/// </summary>
		public TextPosition StartPosition {
			get { return this.startPosition; }
			set { this.SetPositions(value, value, SelectionModes.ContinuousStream, false); }
		}

		/// <summary>
		/// Gets the range from the anchor offset to the caret offset.
		/// </summary>
		public TextRange TextRange {
			get { return new TextRange(this.StartOffset, this.EndOffset); }
		}

		/// <summary>
		/// Gets the selected range in document order, as the selection is drawn.
		/// </summary>
		TextRange ITextRangeProvider.TextRange {
			get { return this.TextRange.NormalizedTextRange; }
		}

	}
}
