using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that scrolls the SyntaxEditor view up one line.
	/// </summary>
	public class ScrollUpAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			view.Scroller.ScrollVerticallyByLine(-1);

			// Move the selection if ScrollUp moved its position
			if (view.VisibleViewLines.FullyVisibleCount > 0) {
				IEditorViewLine editorViewLine = view.VisibleViewLines[view.VisibleViewLines.FullyVisibleCount - 1];
				if (view.Selection.EndPosition > editorViewLine.EndPosition) {
					double preferredHorizontalLocation = view.Selection.PreferredHorizontalLocation;
					QuaneniaSoftware.Text.TextPosition position = editorViewLine.LocationToPosition(preferredHorizontalLocation, LocationToPositionAlgorithm.BestFit);
					view.Selection.SelectRange(new QuaneniaSoftware.Text.TextPositionRange(position), view.Selection.Mode, false);
				}
			}
		}
	}
}
