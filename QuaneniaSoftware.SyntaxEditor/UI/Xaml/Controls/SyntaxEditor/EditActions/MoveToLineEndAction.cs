using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that moves the selection to the end of the current line.
	/// </summary>
	public class MoveToLineEndAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			IEditorViewLine editorViewLine = view.GetViewLine(view.Selection.EndPosition);
			if (editorViewLine.IsVirtualLine) {
				view.Selection.StartPosition = editorViewLine.StartPosition;
			}
			else {
				view.Selection.StartPosition = view.PositionFinder.GetPositionForLineEnd(view.Selection.EndPosition);
			}
		}
	}
}
