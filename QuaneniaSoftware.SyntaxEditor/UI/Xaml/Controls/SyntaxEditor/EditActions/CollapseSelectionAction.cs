using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Collapses the selection.
	/// </summary>
	public class CollapseSelectionAction : EditActionBase {

		/// <summary>
		/// Returns a value indicating if the action can be executed on the specified view.
		/// </summary>
		/// <param name="view">The view to check.</param>
		/// <returns><c>true</c> if the action can be executed; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="view" /> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
		public override bool CanExecute(IEditorView view) {
			if (view == null) {
				throw new ArgumentNullException("view");
			}

			// Only a non-empty selection has anything to collapse.
			return !view.Selection.IsZeroLength;
		}

		/// <summary>
		/// Executes the action.
		/// </summary>
		/// <param name="view">The view to execute the action on.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view" /> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
		public override void Execute(IEditorView view) {
			if (view == null) {
				throw new ArgumentNullException("view");
			}

			// A normalized selection has its anchor at the start, so by default the selection
			// collapses to its active end on the right.
			bool anchorAtEnd = view.Selection.IsNormalized;
			if (view.SyntaxEditor.SelectionCollapsesToAnchor) {
				// When the editor asks to collapse to the anchor, the side is flipped so the caret
				// lands where the selection began.
				anchorAtEnd = !anchorAtEnd; // Anchor should be at start.
			}

			if (anchorAtEnd) {
				view.Selection.CollapseRight();
			}
			else {
				view.Selection.CollapseLeft();
			}
		}
	}
}
