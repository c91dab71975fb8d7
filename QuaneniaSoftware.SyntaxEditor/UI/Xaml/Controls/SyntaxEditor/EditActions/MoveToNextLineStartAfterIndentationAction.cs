using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that moves the selection to the start of the next line.
	/// </summary>
	public class MoveToNextLineStartAfterIndentationAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");
			
			IEditorViewLine editorViewLine = view.GetViewLine(view.PositionFinder.GetPositionForLineDelta(view.Selection.EndPosition, 1, false, false));
			if (editorViewLine.IsVirtualLine) {
				view.Selection.StartPosition = editorViewLine.StartPosition;
			}
			else {
				view.Selection.StartOffset = editorViewLine.FirstNonWhitespaceOffset;
			}
		}
	}
}
