using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects to the start of the line.
	/// </summary>
	public class SelectToLineStartAction : EditActionBase {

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
				// A virtual line has no indentation, so the end goes straight to its start.
				view.Selection.EndPosition = viewLine.StartPosition;
			}
			else if (view.Selection.EndOffset != viewLine.FirstNonWhitespaceOffset) {
				// The first press stops after the indentation; pressing again from there moves to
				// the real line start.
				view.Selection.EndOffset = viewLine.FirstNonWhitespaceOffset;
			}
			else {
				view.Selection.EndPosition = viewLine.StartPosition;
			}
		}
	}
}
