using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects to the start of the document.
	/// </summary>
	public class SelectToDocumentStartAction : EditActionBase {

		/// <summary>
		/// Executes the action.
		/// </summary>
		/// <param name="view">The view to execute the action on.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view" /> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
		public override void Execute(IEditorView view) {
			if (view == null) {
				throw new ArgumentNullException("view");
			}

			// Same split as selecting to the document end: position-based when virtual space,
			// block mode or a virtual first line applies.
			if (view.SyntaxEditor.IsVirtualSpaceAtLineEndEnabled || view.Selection.Mode == SelectionModes.Block || view.IsVirtualLine(0)) {
				// Check if the view is allowed to select in the current selection mode
				if (!view.SyntaxEditor.IsSelectionModeAllowed(view.Selection.Mode)) {
					return;
				}
				// Line 0, character 0 is the document start as a position.
				view.Selection.EndPosition = new TextPosition(0, 0);
			}
			else {
				// Check if selection of a continuous stream is allowed
				if (!view.SyntaxEditor.IsSelectionModeAllowed(SelectionModes.ContinuousStream)) {
					return;
				}
				view.Selection.EndOffset = 0;
			}
		}
	}
}
