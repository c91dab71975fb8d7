using System;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {
	
	/// <summary>
	/// Represents an action that deletes to the end of a line.
	/// </summary>
	public class DeleteToLineEndAction : EditActionBase {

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

			// The union with the line end covers both the caret-to-end text and any selection
			// extending beyond it.
			TextRange textRange = TextRange.Union(view.Selection.TextRange, new TextRange(view.CurrentViewLine.EndOffset));
			textRange.Normalize();
			// At the line end with no selection the range is empty and nothing is deleted.
			if (textRange.IsZeroLength)
				return;

			view.SyntaxEditor.Document.DeleteText(TextChangeTypes.Delete, textRange.StartOffset, textRange.Length, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
		}

		#endregion

	}
}
