using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects down to the next page.
	/// </summary>
	public class SelectPageDownAction : EditActionBase {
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

			// The end moves down by the number of fully visible lines; with 20 such lines, a line
			// 5 end goes to line 25.
			view.Selection.SelectRange(new TextPositionRange(view.Selection.StartPosition, view.PositionFinder.GetPositionForLineDelta(view.Selection.EndPosition, view.VisibleViewLines.FullyVisibleCount, true, view.Selection.Mode == SelectionModes.Block)), view.Selection.Mode);
		}
	}
}
