using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that scrolls the SyntaxEditor view down one page.
	/// </summary>
	public class ScrollPageDownAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			if (view.VisibleViewLines.FullyVisibleCount > 0) {
				view.FirstVisiblePosition = view.GetViewLine(view.VisibleViewLines[0], view.VisibleViewLines.FullyVisibleCount - 1).StartPosition;
			}
		}
	}
}
