using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that moves the selection up one page.
	/// </summary>
	public class MovePageUpAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");
			
			// Get the unconstrained position for one page up
			QuaneniaSoftware.Text.TextPosition firstPosition = view.PositionFinder.GetPositionForLineDelta(view.FirstVisiblePosition, -view.VisibleViewLines.FullyVisibleCount, true, false);
			view.FirstVisiblePosition = firstPosition;

			// Get the unconstrained position for one page up
			QuaneniaSoftware.Text.TextPosition secondPosition = view.PositionFinder.GetPositionForLineDelta(view.Selection.EndPosition, -view.VisibleViewLines.FullyVisibleCount, true, false);
			view.Selection.SelectRange(new QuaneniaSoftware.Text.TextPositionRange(secondPosition), SelectionModes.ContinuousStream, false);
		}
	}
}
