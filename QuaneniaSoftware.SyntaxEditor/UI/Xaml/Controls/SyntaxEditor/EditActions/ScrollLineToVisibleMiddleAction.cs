using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that scrolls the SyntaxEditor so that the current line is in the middle of the visible lines.
	/// </summary>
	public class ScrollLineToVisibleMiddleAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			IEditorViewLine editorViewLine = view.GetViewLine(view.Selection.EndPosition);
			view.FirstVisiblePosition = view.GetViewLine(editorViewLine, Math.Min(0, -(view.VisibleViewLines.FullyVisibleCount / 2))).StartPosition;
		}
	}
}
