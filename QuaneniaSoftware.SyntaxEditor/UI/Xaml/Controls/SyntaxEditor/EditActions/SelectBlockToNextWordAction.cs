using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects a block to the start of the next word.
	/// </summary>
	public class SelectBlockToNextWordAction : EditActionBase {

		/// <summary>
		/// Executes the action.
		/// </summary>
		/// <param name="view">The view to execute the action on.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view" /> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
		public override void Execute(IEditorView view) {
			if (view == null) {
				throw new ArgumentNullException("view");
			}

			// Check if block selection is allowed
			if (!view.SyntaxEditor.IsSelectionModeAllowed(SelectionModes.Block)) {
				return;
			}

			// The next word start is adjusted to a visible offset, searching forward, so the block
			// edge does not land inside hidden text.
			int offset = Helper.GetVisibleOffset(view, new TextSnapshotOffset(view.CurrentSnapshot, view.FindNextWordStart()), false);
			// The start position stays as the anchor, so repeated calls keep widening the same
			// rectangle.
			view.Selection.SelectRange(view.Selection.StartPosition, view.OffsetToPosition(offset), SelectionModes.Block);
		}
	}
}
