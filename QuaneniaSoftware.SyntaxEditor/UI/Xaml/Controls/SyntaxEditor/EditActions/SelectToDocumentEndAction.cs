using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Selects to the end of the document.
	/// </summary>
	public class SelectToDocumentEndAction : EditActionBase {

		/// <summary>
		/// Executes the action.
		/// </summary>
		/// <param name="view">The view to execute the action on.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view" /> is a null reference (<c>Nothing</c> in Visual Basic).</exception>
		public override void Execute(IEditorView view) {
			if (view == null) {
				throw new ArgumentNullException("view");
			}

			// With virtual space, block mode or a virtual last line, the end is set as a position
			// and the current mode is kept; otherwise it is an offset in continuous stream.
			if (view.SyntaxEditor.IsVirtualSpaceAtLineEndEnabled || (view.Selection.Mode == SelectionModes.Block) || view.IsVirtualLine(view.CurrentSnapshot.Lines.Count - 1)) {
				// Check if the view is allowed to select in the current selection mode
				if (!view.SyntaxEditor.IsSelectionModeAllowed(view.Selection.Mode)) {
					return;
				}

				// The document length is turned into a line and character position so a
				// position-based selection keeps its mode.
				view.Selection.EndPosition = view.OffsetToPosition(view.CurrentSnapshot.Length);
			}
			else {
				// Check if selection of a continuous stream is allowed
				if (!view.SyntaxEditor.IsSelectionModeAllowed(SelectionModes.ContinuousStream)) {
					return;
				}
				// Setting an offset needs continuous stream, which is why that mode is checked in
				// this branch.
				view.Selection.EndOffset = view.CurrentSnapshot.Length;
			}
		}
	}
}
