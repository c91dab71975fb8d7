using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects down to the next line.
	/// </summary>
	public class SelectDownAction : EditActionBase {

		/// <summary>
		/// Executes the action.
		/// </summary>
		/// <param name="view">The view to execute the action on.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view" /> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
		public override void Execute(IEditorView view) {
			if (view == null) {
				throw new ArgumentNullException("view");
			}

			// Check if the view is allowed to select in the current selection mode
			if (!view.SyntaxEditor.IsSelectionModeAllowed(view.Selection.Mode)) {
				return;
			}

			// Block mode is passed on so the line move can keep the block's column; other modes
			// keep their current mode.
			view.Selection.SelectRange(new TextPositionRange(view.Selection.StartPosition, view.PositionFinder.GetPositionForLineDelta(view.Selection.EndPosition, 1, true, view.Selection.Mode == SelectionModes.Block)), view.Selection.Mode);
		}
	}
}
