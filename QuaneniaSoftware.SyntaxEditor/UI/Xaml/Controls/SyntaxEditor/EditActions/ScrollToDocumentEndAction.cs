using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that scrolls the SyntaxEditor view to the end of the document.
	/// </summary>
	public class ScrollToDocumentEndAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			if (view.VisibleViewLines.FullyVisibleCount > 0) {
				IEditorViewLine endViewLine = view.GetViewLine(view.CurrentSnapshot.Length);
				view.FirstVisiblePosition = view.PositionFinder.GetPositionForLineDelta(endViewLine.StartPosition, -(view.VisibleViewLines.FullyVisibleCount - 1), true, false);
			}
		}
	}
}
