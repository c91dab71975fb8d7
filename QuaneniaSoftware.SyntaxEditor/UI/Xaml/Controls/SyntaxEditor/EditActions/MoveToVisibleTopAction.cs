using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that moves the selection to the first fully visible line.
	/// </summary>
	public class MoveToVisibleTopAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			if (view.VisibleViewLines.FullyVisibleCount <= 0) return;
			double preferredHorizontalLocation = view.Selection.PreferredHorizontalLocation;
			IEditorViewLine editorViewLine = view.VisibleViewLines[0];
			QuaneniaSoftware.Text.TextPosition position = editorViewLine.LocationToPosition(preferredHorizontalLocation, LocationToPositionAlgorithm.BestFit);
			view.Selection.SelectRange(new QuaneniaSoftware.Text.TextPositionRange(position), SelectionModes.ContinuousStream, false);
		}
	}
}
