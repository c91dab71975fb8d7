using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects a block to the start of the previous word.
	/// </summary>
	public class SelectBlockToPreviousWordAction : EditActionBase {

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

			// The previous word start is adjusted to a visible offset, searching backward, so the
			// block edge stays out of hidden text.
			int offset = Helper.GetVisibleOffset(view, new TextSnapshotOffset(view.CurrentSnapshot, view.FindPreviousWordStart()), true);
			// The start position is kept as the anchor while only the far corner moves back to the
			// word.
			view.Selection.SelectRange(view.Selection.StartPosition, view.OffsetToPosition(offset), SelectionModes.Block);
		}
	}
}
