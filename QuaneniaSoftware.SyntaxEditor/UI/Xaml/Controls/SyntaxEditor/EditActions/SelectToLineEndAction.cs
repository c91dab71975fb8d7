using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects to the end of the line.
	/// </summary>
	public class SelectToLineEndAction : EditActionBase {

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

			// The line is found from the selection end, since that is the side being moved.
			IEditorViewLine viewLine = view.GetViewLine(view.Selection.EndPosition);
			if (viewLine.IsVirtualLine) {
				// A virtual line has no text to reach an end of, so the end goes to the line's
				// start.
				view.Selection.EndPosition = viewLine.StartPosition;
				return;
			}
			view.Selection.EndPosition = view.PositionFinder.GetPositionForLineEnd(view.Selection.EndPosition);
		}
	}
}
