using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects to the first fully-visible line at the bottom of the view.
	/// </summary>
	public class SelectToVisibleBottomAction : EditActionBase {

		/// <summary>
		/// Executes the action.
		/// </summary>
		/// <param name="view">The view to execute the action on.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view" /> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
		public override void Execute(IEditorView view) {
			if (view == null) {
				throw new ArgumentNullException("view");
			}

			// Check if the view is allowed to select in the current selection mode
			if (!view.SyntaxEditor.IsSelectionModeAllowed(view.Selection.Mode)) {
				return;
			}

			// With no fully visible line there is no line to target, so nothing changes.
			if (view.VisibleViewLines.FullyVisibleCount <= 0) {
				return;
			}

			// The preferred horizontal location keeps the column as the selection jumps
			// vertically.
			double preferredHorizontalLocation = view.Selection.PreferredHorizontalLocation;
			// Takes the last fully visible line, not a partly cut-off one.
			IEditorViewLine viewLine = view.VisibleViewLines[view.VisibleViewLines.FullyVisibleCount - 1];
			TextPosition position = viewLine.LocationToPosition(preferredHorizontalLocation, LocationToPositionAlgorithm.BestFit);

			view.Selection.SelectRange(new TextPositionRange(view.Selection.StartPosition, position), view.Selection.Mode);
		}
	}
}
