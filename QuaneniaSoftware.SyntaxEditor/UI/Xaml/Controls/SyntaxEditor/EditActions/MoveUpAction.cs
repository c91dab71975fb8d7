using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that moves the selection up one line.
	/// </summary>
	public class MoveUpAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			view.Selection.SelectRange(new QuaneniaSoftware.Text.TextPositionRange(view.PositionFinder.GetPositionForLineDelta(view.Selection.FirstPosition, -1, true, false)), SelectionModes.ContinuousStream, false);
		}
	}
}
