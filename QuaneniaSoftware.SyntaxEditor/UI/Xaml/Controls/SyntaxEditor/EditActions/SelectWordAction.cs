using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects the current word in the document.
	/// </summary>
	public class SelectWordAction : EditActionBase {

		/// <summary>
		/// Executes the action.
		/// </summary>
		/// <param name="view">The view to execute the action on.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view" /> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
		public override void Execute(IEditorView view) {
			if (view == null) {
				throw new ArgumentNullException("view");
			}

			// Check if selection of a continuous stream is allowed
			if (!view.SyntaxEditor.IsSelectionModeAllowed(SelectionModes.ContinuousStream)) {
				return;
			}
			// The word range replaces the selection, so any previous anchor is lost.
			view.Selection.SelectRange(view.GetCurrentWordTextRange());
		}
	}
}
