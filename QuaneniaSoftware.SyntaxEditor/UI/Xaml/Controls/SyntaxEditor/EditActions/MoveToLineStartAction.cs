using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that moves the selection to the start of the current line.
	/// </summary>
	public class MoveToLineStartAction : Implementation.EditActionBase {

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

				// If not before start of indent position, move to it instead of start of line
				if (view.Selection.EndOffset != editorViewLine.FirstNonWhitespaceOffset) view.Selection.StartOffset = editorViewLine.FirstNonWhitespaceOffset;
				// Otherwise move to start of line (to toggle between indented line start and zero-offset)
				else view.Selection.StartPosition = editorViewLine.StartPosition;

			}
		}
	}
}
