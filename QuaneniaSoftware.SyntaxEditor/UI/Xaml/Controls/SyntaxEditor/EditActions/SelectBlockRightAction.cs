using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects a block right one character.
	/// </summary>
	public class SelectBlockRightAction : EditActionBase {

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

			// The end moves one character right without wrapping to the next line, which keeps the
			// rectangle on its current rows.
			view.Selection.SelectRange(new TextPositionRange(view.Selection.StartPosition, view.PositionFinder.GetPositionForCharacterDelta(view.Selection.EndPosition, 1, false, true)), SelectionModes.Block, true);
		}
	}
}
