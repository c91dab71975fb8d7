using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects a block down one line.
	/// </summary>
	public class SelectBlockDownAction : EditActionBase {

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

			// The start position stays fixed as the block's anchor while the end moves one line
			// down, and the mode is forced to block whatever it was before.
			view.Selection.SelectRange(new TextPositionRange(view.Selection.StartPosition, view.PositionFinder.GetPositionForLineDelta(view.Selection.EndPosition, 1, true, true)), SelectionModes.Block);
		}
	}
}
