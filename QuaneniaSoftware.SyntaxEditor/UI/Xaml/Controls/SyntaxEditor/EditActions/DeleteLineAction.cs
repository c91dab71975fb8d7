using System;
using System.Collections;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Represents an action that deletes a line.
	/// </summary>
	public class DeleteLineAction : EditActionBase {

		#region CanExecute

		/// <summary>
		/// Returns a value indicating whether the action can be executed given the state of the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The target <see cref="IEditorView"/>.</param>
		/// <returns>
		/// <see langword="true"/> if the action can be executed; otherwise, <see langword="false"/>.
		/// </returns>
		/// <exception cref="ArgumentNullException">The <paramref name="view"/> parameter is <see langword="null"/>.</exception>
		public override bool CanExecute(IEditorView view) {
			// A null view is rejected before any state is read.
			if (view == null)
				throw new ArgumentNullException("view");

			// Only the document's read-only flag decides availability.
			return !view.SyntaxEditor.Document.IsReadOnly;
		}

		#endregion

		#region Execute

		/// <summary>
		/// Executes an action given the state of the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The target <see cref="IEditorView"/>.</param>
		/// <exception cref="ArgumentNullException">The <paramref name="view"/> parameter is <see langword="null"/>.</exception>
		public override void Execute(IEditorView view) {
			if (view == null)
				throw new ArgumentNullException("view");

			// Covers every view line the selection touches and the line terminator after them,
			// except on the final line, which has none.
			TextRange textRange = new TextRange(view.GetViewLine(view.Selection.FirstPosition).StartOffset, view.GetViewLine(view.Selection.LastPosition).EndOffset + (view.Selection.LastPosition.Line < ((ICollection)view.CurrentSnapshot.Lines).Count - 1 ? 1 : 0));
			// An empty last line gives an empty range, so nothing is deleted.
			if (textRange.IsZeroLength)
				return;

			view.SyntaxEditor.Document.DeleteText(TextChangeTypes.Delete, textRange.StartOffset, textRange.Length, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
		}

		#endregion

	}
}
