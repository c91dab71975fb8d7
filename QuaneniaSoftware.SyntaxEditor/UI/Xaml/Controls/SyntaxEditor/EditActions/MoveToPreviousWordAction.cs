using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that moves the selection to the previous word start.
	/// </summary>
	public class MoveToPreviousWordAction : Implementation.EditActionBase {

		//* PUBLIC METHODS ******************************************************* 
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");
			
			QuaneniaSoftware.Text.TextPosition endPosition = view.Selection.EndPosition;
			
			// Special processing for virtual lines
			if (view.IsVirtualLine(endPosition.Line)) {
				if (endPosition.Character > 0) {
					view.Selection.StartPosition = new QuaneniaSoftware.Text.TextPosition(endPosition.Line, endPosition.Character - 1);
				}
			}
			else {
				int offset = Implementation.Helper.GetVisibleOffset(view, new QuaneniaSoftware.Text.TextSnapshotOffset(view.CurrentSnapshot, view.FindPreviousWordStart()), true);
				view.Selection.StartOffset = offset;
			}
		}
	}
}
