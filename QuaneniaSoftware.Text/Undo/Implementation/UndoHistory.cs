namespace QuaneniaSoftware.Text.Undo.Implementation {

	using System;
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Implementation;

	/// <summary>
	/// Represents the undo and redo history that a document keeps of its text changes, with the
	/// save point that tells whether the document is modified.
	/// </summary>
	internal class UndoHistory : IUndoHistory {

		/// <summary>
		/// The default maximum number of changes on each stack.
		/// </summary>
		internal const int DefaultCapacity = 100;

		/// <summary>
		/// The save point used once the saved state can no longer be reached.
		/// </summary>
		private static readonly object UnreachableSavePoint = new object();

		private CodeDocument document;
		private SavePointChangeType[] lineChangeTypes;
		private object lineChangeTypesSavePoint;
		private ITextSnapshot lineChangeTypesSnapshot;
		private IUndoableTextChange lineChangeTypesTop;
		private int lineChangeTypesUndoCount;
		private UndoableTextChangeStack redoStack;
		private object savePoint;	// The change on top of the undo stack at the last save, or null for an empty stack
		private UndoableTextChangeStack undoStack;

		/// <summary>
		/// Occurs when the history reaches or leaves the save point.
		/// </summary>
		internal event EventHandler IsAtSavePointChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="UndoHistory"/> class.
		/// </summary>
		/// <param name="document">The document whose changes are kept.</param>
		public UndoHistory(CodeDocument document) {
			this.document = document;
			this.undoStack = new UndoableTextChangeStack(DefaultCapacity, change => (change == this.savePoint));
			this.redoStack = new UndoableTextChangeStack(DefaultCapacity, change => ((change != null) && (change == this.savePoint)));
		}

		/// <summary>
		/// Gets whether there is a text change to redo.
		/// </summary>
		public bool CanRedo {
			get { return this.redoStack.Count > 0; }
		}

		/// <summary>
		/// Gets whether there is a text change to undo.
		/// </summary>
		public bool CanUndo {
			get { return this.undoStack.Count > 0; }
		}

		/// <summary>
		/// Removes every text change from the history; when the document is modified, the saved state can no longer be reached.
		/// </summary>
		public void Clear() {
			bool wasAtSavePoint = this.IsAtSavePoint;
			this.undoStack.Clear();
			this.redoStack.Clear();
			this.savePoint = (wasAtSavePoint ? null : UnreachableSavePoint);
		}

		/// <summary>
		/// Returns whether the lines in a range of the current snapshot were changed before or after
		/// the last save, or not at all.
		/// </summary>
		public SavePointChangeType GetChangeTypeForLineRange(int startLineIndex, int endLineIndex) {
			SavePointChangeType[] lineChangeTypes = this.GetLineChangeTypes();
			startLineIndex = Math.Max(0, startLineIndex);
			endLineIndex = Math.Min(endLineIndex, lineChangeTypes.Length - 1);

			SavePointChangeType result = SavePointChangeType.None;
			for (int lineIndex = startLineIndex; lineIndex <= endLineIndex; lineIndex++) {
				if (lineChangeTypes[lineIndex] == SavePointChangeType.Unsaved)
					return SavePointChangeType.Unsaved;
				if (lineChangeTypes[lineIndex] == SavePointChangeType.Saved)
					result = SavePointChangeType.Saved;
			}
			return result;
		}

		/// <summary>
		/// Returns the save point change type of each line of the current snapshot, made again only
		/// when the snapshot, the undo stack or the save point has changed since the last call.
		/// </summary>
		private SavePointChangeType[] GetLineChangeTypes() {
			ITextSnapshot currentSnapshot = this.document.CurrentSnapshot;
			IUndoableTextChange top = this.undoStack.Peek();
			if ((this.lineChangeTypes != null) && (this.lineChangeTypesSnapshot == currentSnapshot) && (this.lineChangeTypesTop == top) &&
				(this.lineChangeTypesUndoCount == this.undoStack.Count) && (this.lineChangeTypesSavePoint == this.savePoint))
				return this.lineChangeTypes;

			// Changes up to and including the save point are saved, the ones above it are not; when
			// the save point was undone, every change left on the undo stack is saved
			int savedCount = 0;
			IUndoableTextChange savePointChange = this.savePoint as IUndoableTextChange;
			if (savePointChange != null) {
				int index = this.undoStack.IndexOf(savePointChange);
				if (index != -1)
					savedCount = this.undoStack.Count - index;
				else if (this.redoStack.Contains(savePointChange))
					savedCount = this.undoStack.Count;
			}

			SavePointChangeType[] result = new SavePointChangeType[currentSnapshot.Lines.Count];
			int bottomIndex = 0;
			for (int index = this.undoStack.Count - 1; index >= 0; index--, bottomIndex++) {
				TextChange change = this.undoStack.GetTextChange(index) as TextChange;
				if ((change == null) || (change.ResultSnapshot == null))
					continue;
				SavePointChangeType changeType = (bottomIndex >= savedCount ? SavePointChangeType.Unsaved : SavePointChangeType.Saved);
				foreach (TextRange changedRange in GetChangedRanges(change)) {
					TextSnapshotRange range = new TextSnapshotRange(change.ResultSnapshot, changedRange).TranslateTo(currentSnapshot, TextRangeTrackingModes.None);
					int lastLineIndex = range.EndPosition.Line;
					for (int lineIndex = range.StartPosition.Line; lineIndex <= lastLineIndex; lineIndex++)
						result[lineIndex] = changeType;
				}
			}

			this.lineChangeTypes = result;
			this.lineChangeTypesSnapshot = currentSnapshot;
			this.lineChangeTypesTop = top;
			this.lineChangeTypesUndoCount = this.undoStack.Count;
			this.lineChangeTypesSavePoint = this.savePoint;
			return result;
		}

		/// <summary>
		/// Returns the ranges that the operations of an applied change wrote, in the snapshot the
		/// change made; an operation that replaced the whole text marks no lines.
		/// </summary>
		private static IEnumerable<TextRange> GetChangedRanges(TextChange change) {
			IList<TextChangeOperation> operations = change.OperationList;
			for (int index = 0; index < operations.Count; index++) {
				if (operations[index].IsTextReplacement)
					continue;
				int startOffset = operations[index].StartOffset;
				int endOffset = operations[index].InsertionEndOffset;
				// Later operations of the same change move the range
				for (int laterIndex = index + 1; laterIndex < operations.Count; laterIndex++) {
					startOffset = TextSnapshotTranslator.TranslateOffset(operations[laterIndex], startOffset, TextOffsetTrackingMode.Negative);
					endOffset = TextSnapshotTranslator.TranslateOffset(operations[laterIndex], endOffset, TextOffsetTrackingMode.Positive);
				}
				yield return new TextRange(startOffset, Math.Max(startOffset, endOffset));
			}
		}

		/// <summary>
		/// Gets whether the document is in the state it had at the last save.
		/// </summary>
		internal bool IsAtSavePoint {
			get { return this.undoStack.IsAtSavePoint; }
		}

		/// <summary>
		/// Records a change that the document applied; changes made by undo and redo are recorded by them.
		/// </summary>
		/// <param name="change">The change.</param>
		internal void NotifyTextChangeApplied(TextChange change) {
			if (change.IsUndo || change.IsRedo)
				return;
			bool wasAtSavePoint = this.IsAtSavePoint;
			if ((this.savePoint != null) && (this.redoStack.Contains((IUndoableTextChange)this.savePoint)))
				this.savePoint = UnreachableSavePoint;
			this.redoStack.Clear();
			this.undoStack.Push(change);
			this.OnSavePointStateChanged(wasAtSavePoint);
		}

		/// <summary>
		/// Raises <see cref="IsAtSavePointChanged"/> when the save point state differs from the one given.
		/// </summary>
		private void OnSavePointStateChanged(bool wasAtSavePoint) {
			if (wasAtSavePoint != this.IsAtSavePoint) {
				EventHandler handler = this.IsAtSavePointChanged;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Redoes the last undone text change.
		/// </summary>
		public bool Redo() {
			TextChange change = this.redoStack.Peek() as TextChange;
			if (change == null)
				return false;
			bool wasAtSavePoint = this.IsAtSavePoint;
			TextChange redoChange = change.CreateUndoRedoChange((TextSnapshot)this.document.CurrentSnapshot, false);
			if (!redoChange.Apply())
				return false;
			change.ResultSnapshot = redoChange.ResultSnapshot;
			this.redoStack.Pop();
			this.undoStack.Push(change);
			this.OnSavePointStateChanged(wasAtSavePoint);
			return true;
		}

		/// <summary>
		/// Gets the stack of undone text changes that can be redone.
		/// </summary>
		public IUndoableTextChangeStack RedoStack {
			get { return this.redoStack; }
		}

		/// <summary>
		/// Makes the current state the saved state.
		/// </summary>
		internal void SetSavePoint() {
			bool wasAtSavePoint = this.IsAtSavePoint;
			this.savePoint = this.undoStack.Peek();
			this.OnSavePointStateChanged(wasAtSavePoint);
		}

		/// <summary>
		/// Makes the saved state unreachable, so the document counts as modified until it is saved.
		/// </summary>
		internal void ClearSavePoint() {
			bool wasAtSavePoint = this.IsAtSavePoint;
			this.savePoint = UnreachableSavePoint;
			this.OnSavePointStateChanged(wasAtSavePoint);
		}

		/// <summary>
		/// Undoes the last text change.
		/// </summary>
		public bool Undo() {
			TextChange change = this.undoStack.Peek() as TextChange;
			if (change == null)
				return false;
			bool wasAtSavePoint = this.IsAtSavePoint;
			TextChange undoChange = change.CreateUndoRedoChange((TextSnapshot)this.document.CurrentSnapshot, true);
			if (!undoChange.Apply())
				return false;
			this.undoStack.Pop();
			this.redoStack.Push(change);
			this.OnSavePointStateChanged(wasAtSavePoint);
			return true;
		}

		/// <summary>
		/// Gets the stack of applied text changes that can be undone.
		/// </summary>
		public IUndoableTextChangeStack UndoStack {
			get { return this.undoStack; }
		}
	}
}
