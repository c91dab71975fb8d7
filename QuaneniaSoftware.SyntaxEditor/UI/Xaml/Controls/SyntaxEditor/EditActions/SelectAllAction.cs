using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects all text in the document.
	/// </summary>
	public class SelectAllAction : EditActionBase {

		/// <summary>
		/// Executes the action.
		/// </summary>
		/// <param name="view">The view to execute the action on.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view" /> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
		public override void Execute(IEditorView view) {
			if (view == null) {
				throw new ArgumentNullException("view");
			}

			// Check if selection of a continuous stream is allowed
			if (!view.SyntaxEditor.IsSelectionModeAllowed(SelectionModes.ContinuousStream)) {
				return;
			}

			// Automatically update and scroll the view as necessary
			view.ScrollToCaretOnSelectionChange = view.SyntaxEditor.ScrollToCaretOnSelectAll;
			try {
				// The range runs from offset 0 to the snapshot length, so an empty document yields
				// a zero-length selection rather than no change.
				view.Selection.SelectRange(0, view.CurrentSnapshot.Length, SelectionModes.ContinuousStream);
			}
			finally {
				// Restored in finally so a throwing selection change cannot leave caret scrolling
				// switched off for later selection changes.
				view.ScrollToCaretOnSelectionChange = true;
			}
		}
	}
}
