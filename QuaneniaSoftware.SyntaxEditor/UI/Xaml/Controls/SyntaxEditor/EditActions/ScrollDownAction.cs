using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that scrolls the SyntaxEditor view down one line.
	/// </summary>
	public class ScrollDownAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");
			
			view.Scroller.ScrollVerticallyByLine(1);

			// Move the selection if ScrollDown moved its position
			if ((view.Selection.EndPosition < view.FirstVisiblePosition) && (view.VisibleViewLines.Count > 0)) {
				IEditorViewLine editorViewLine = view.VisibleViewLines[0];
				double preferredHorizontalLocation = view.Selection.PreferredHorizontalLocation;
				QuaneniaSoftware.Text.TextPosition position = editorViewLine.LocationToPosition(preferredHorizontalLocation, LocationToPositionAlgorithm.BestFit);
				view.Selection.SelectRange(new QuaneniaSoftware.Text.TextPositionRange(position), view.Selection.Mode, false);
			}
		}
	}
}
