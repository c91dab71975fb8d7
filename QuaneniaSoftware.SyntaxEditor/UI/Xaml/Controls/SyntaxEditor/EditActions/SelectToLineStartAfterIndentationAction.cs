using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects to the first non-whitespace character.
	/// </summary>
	public class SelectToLineStartAfterIndentationAction : EditActionBase {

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

			IEditorViewLine viewLine = view.GetViewLine(view.Selection.EndPosition);
			if (viewLine.IsVirtualLine) {
				view.Selection.EndPosition = viewLine.StartPosition;
				return;
			}
			// The end goes to the first non-whitespace offset every time, with no toggle back to
			// the line start.
			view.Selection.EndOffset = viewLine.FirstNonWhitespaceOffset;
		}
	}
}
