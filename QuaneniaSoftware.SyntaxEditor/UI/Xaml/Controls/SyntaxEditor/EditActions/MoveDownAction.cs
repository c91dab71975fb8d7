using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
    /// <summary>
    /// Represents the action to move the position of the text insertion caret down.
    /// </summary>
    public class MoveDownAction : EditActionBase
    {
        /// <summary>
        /// Executes the action for the specified <see cref="IEditorView"/>.
        /// </summary>
        /// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
        public override void Execute(IEditorView view)
        {
			if (view == null)
				throw new System.ArgumentNullException("view");

			// The selection always collapses to a caret one line below the last position, in
			// stream mode, whatever the previous selection was.
			view.Selection.SelectRange(new TextPositionRange(view.PositionFinder.GetPositionForLineDelta(view.Selection.LastPosition, 1, true, false)), SelectionModes.ContinuousStream, false);
        }
    }
}
