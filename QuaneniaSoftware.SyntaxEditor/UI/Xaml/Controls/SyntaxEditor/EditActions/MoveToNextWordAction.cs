using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {
	/// <summary>
	/// An action that moves the selection to the next word start.
	/// </summary>
	public class MoveToNextWordAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			TextPosition endPosition = view.Selection.EndPosition;
			
			// Special processing for virtual lines
			if (view.IsVirtualLine(endPosition.Line)) {
				if ((view.SyntaxEditor.IsVirtualSpaceAtLineEndEnabled) && (endPosition.Character <= Int32.MaxValue)) {
					view.Selection.StartPosition = new TextPosition(endPosition.Line, endPosition.Character + 1);
				}
			}
			else {
				int offset = Helper.GetVisibleOffset(view, new TextSnapshotOffset(view.CurrentSnapshot, view.FindNextWordStart()), false);
				view.Selection.StartOffset = offset;
			}
		}
	}
}
