using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
    /// <summary>
    /// Represents the action to move the position of the text insertion caret left.
    /// </summary>
    public class MoveLeftAction : EditActionBase
    {
        /// <summary>
        /// Executes the action for the specified <see cref="IEditorView"/>.
        /// </summary>
        /// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
        public override void Execute(IEditorView view)
        {
			if (view == null)
				throw new System.ArgumentNullException("view");

			// A non-empty selection collapses to its left edge. The caret does not move a
			// character further.
			if (!view.Selection.IsZeroLength)
			{
				view.Selection.CollapseLeft();
			}
			else
			{
                // The caret moves one character left. Whether it wraps to the line above at a line
                // start depends on the editor setting.
                view.Selection.StartPosition = view.PositionFinder.GetPositionForCharacterDelta(view.Selection.EndPosition, -1, view.SyntaxEditor.CanMoveCaretToPreviousLineAtLineStart, false);
			}
        }
    }
}
