using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
    /// <summary>
    /// Represents the action to move the position of the text insertion caret down a page.
    /// </summary>
    public class MovePageDownAction : EditActionBase
    {
        /// <summary>
        /// Executes the action for the specified <see cref="IEditorView"/>.
        /// </summary>
        /// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
        public override void Execute(IEditorView view)
        {
			if (view == null)
				throw new System.ArgumentNullException("view");

			// The scroll position moves first, by the number of fully visible lines. The caret
			// then moves by the same count, so it stays in the same place on the screen.
			view.FirstVisiblePosition = view.PositionFinder.GetPositionForLineDelta(view.FirstVisiblePosition, view.VisibleViewLines.FullyVisibleCount, true, false);
			var lastPosition = view.PositionFinder.GetPositionForLineDelta(view.Selection.EndPosition, view.VisibleViewLines.FullyVisibleCount, true, false);
			// Any existing selection is replaced by a caret in stream mode.
			view.Selection.SelectRange(new Text.TextPositionRange(lastPosition), SelectionModes.ContinuousStream, false);
		}
    }
}
