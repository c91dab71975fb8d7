using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects a block left one character.
	/// </summary>
	public class SelectBlockLeftAction : EditActionBase {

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

			// The end moves one character left without wrapping to the previous line, so the
			// block's column edge shifts within the same rows.
			view.Selection.SelectRange(new TextPositionRange(view.Selection.StartPosition, view.PositionFinder.GetPositionForCharacterDelta(view.Selection.EndPosition, -1, false, true)), SelectionModes.Block, true);
		}
	}
}
