using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that moves the selection right one character.
	/// </summary>
	public class MoveRightAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");
			
			// If there is a selection, collapse it to the right
			if (!(view.Selection.IsZeroLength)) {
				view.Selection.CollapseRight();
				return;
			}

			// Move the selection
			view.Selection.StartPosition = view.PositionFinder.GetPositionForCharacterDelta(view.Selection.EndPosition, 1, view.SyntaxEditor.CanMoveCaretToNextLineAtLineEnd, false);
		}
	}
}
