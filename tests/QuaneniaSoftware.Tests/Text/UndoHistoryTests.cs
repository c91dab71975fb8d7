using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Undo;
using Xunit;

namespace QuaneniaSoftware.Tests.Text {

	public class UndoHistoryTests {

		/// <summary>
		/// A change is undone and redone; the undo change is marked as such and a new change clears the redo stack.
		/// </summary>
		[Fact]
		public void ChangeIsUndoneAndRedone() {
			var document = new EditorDocument();
			document.SetText("abc");
			document.ReplaceText(TextChangeTypes.Typing, 1, 1, "XY", null);
			bool? lastWasUndo = null;
			document.AddTextChangedEventHandler((sender, e) => lastWasUndo = e.TextChange.IsUndo);

			Assert.True(document.UndoHistory.Undo());
			Assert.Equal("abc", document.CurrentSnapshot.Text);
			Assert.True(lastWasUndo);
			Assert.True(document.UndoHistory.Redo());
			Assert.Equal("aXYc", document.CurrentSnapshot.Text);
			Assert.False(lastWasUndo);

			document.UndoHistory.Undo();
			document.InsertText(TextChangeTypes.Typing, 0, "z", null);
			Assert.False(document.UndoHistory.CanRedo);
			Assert.Equal(2, document.UndoHistory.UndoStack.Count);
		}

		/// <summary>
		/// A caret at a change follows it, after the typed text; the selection stored on the change before it applied
		/// (as the editor stores it) comes back on the change's undo, for the view to restore.
		/// </summary>
		[Fact]
		public void UndoCarriesTheSelectionFromBeforeTheChange() {
			var document = new EditorDocument();
			document.SetText("f");
			var caret = new TextSnapshotOffset(document.CurrentSnapshot, 1);
			var before = new TextPositionRange(new TextPosition(0, 1));
			ITextChange change = document.CurrentSnapshot.CreateTextChange(TextChangeTypes.Typing, null);
			change.InsertText(1, "u");
			change.SelectionPositionRange = before;
			change.Apply();
			TextPositionRange? restored = null;
			document.AddTextChangedEventHandler((sender, e) => restored = (e.TextChange.IsUndo ? e.TextChange.SelectionPositionRange : null));

			Assert.Equal(2, caret.TranslateTo(document.CurrentSnapshot).Offset);
			document.UndoHistory.Undo();
			Assert.Equal(before, restored);
		}

		/// <summary>
		/// The undo of a change carries the change's source, so the view that made the change restores its selection.
		/// </summary>
		[Fact]
		public void UndoCarriesTheSourceOfTheChange() {
			var document = new EditorDocument();
			object source = new object();
			document.InsertText(TextChangeTypes.Typing, 0, "u", new TextChangeOptions() { Source = source });
			object undoSource = null;
			document.AddTextChangedEventHandler((sender, e) => undoSource = e.TextChange.Source);

			document.UndoHistory.Undo();
			Assert.Same(source, undoSource);
		}

		/// <summary>
		/// The document is modified while the history is away from the save point, and lines report whether they changed before or after the save.
		/// </summary>
		[Fact]
		public void SavePointTracksModificationAndLineChanges() {
			var document = new EditorDocument();
			int modifiedChanges = 0;
			document.IsModifiedChanged += (sender, e) => modifiedChanges++;
			document.SetText("one\ntwo\nthree");
			document.InsertText(TextChangeTypes.Typing, 8, "3", null);
			document.IsModified = false;
			document.InsertText(TextChangeTypes.Typing, 4, "2", null);

			Assert.True(document.IsModified);
			Assert.Equal(SavePointChangeType.None, document.UndoHistory.GetChangeTypeForLineRange(0, 0));
			Assert.Equal(SavePointChangeType.Unsaved, document.UndoHistory.GetChangeTypeForLineRange(1, 1));
			Assert.Equal(SavePointChangeType.Saved, document.UndoHistory.GetChangeTypeForLineRange(2, 2));

			document.UndoHistory.Undo();
			Assert.False(document.IsModified);
			Assert.Equal(4, modifiedChanges);
		}
	}
}
