using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects to the first visible line at the top of the view.
	/// </summary>
	public class SelectToVisibleTopAction : EditActionBase {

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

			if (view.VisibleViewLines.FullyVisibleCount <= 0) {
				return;
			}

			double preferredHorizontalLocation = view.Selection.PreferredHorizontalLocation;
			// Takes the first line in the visible list even if it is only partly visible.
			IEditorViewLine viewLine = view.VisibleViewLines[0];
			TextPosition position = viewLine.LocationToPosition(preferredHorizontalLocation, LocationToPositionAlgorithm.BestFit);

			view.Selection.SelectRange(new TextPositionRange(view.Selection.StartPosition, position), view.Selection.Mode);
		}
	}
}
