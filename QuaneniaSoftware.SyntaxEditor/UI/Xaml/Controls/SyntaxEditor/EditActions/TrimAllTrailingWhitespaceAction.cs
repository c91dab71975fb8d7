using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Removes the trailing whitespace (spaces, tabs, etc) from all lines in the editor.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="Whitespace")]
	public class TrimAllTrailingWhitespaceAction : Implementation.EditActionBase
	{

		/// <summary>
		/// Returns a value indicating whether the view accepts edit commands.
		/// </summary>
		/// <param name="view">A view over the document to check for EOL spacing.</param>
		/// <returns>
		/// <see langword="true"/> if the document can have its EOL spacing updated; otherwise, <see langword="false"/>.
		/// </returns>
		public override bool CanExecute(IEditorView view)
		{
			// Check for null
			if (view == null) throw new ArgumentNullException("view");

			// Only allow the action if the document can be edited
			return !(view.SyntaxEditor.Document.IsReadOnly);
		}
		
		/// <summary>
		/// Executes the edit action for the relevant view.
		/// </summary>
		/// <param name="view">The view that is being edited.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		public override void Execute(IEditorView view)
		{
			// Check for null
			if (view == null) throw new ArgumentNullException("view");

			// An empty document has nothing to trim, so no text change is created and selection
			// events are never suspended.
			if (view.CurrentSnapshot.Length > 0)
			{
				try
				{
					// Selection events stay suspended while the whole document is trimmed as one
					// range. The options ask for the selection to be retained, and read-only text
					// is checked.
					view.SyntaxEditor.SuspendEditorViewSelectionEvents();

					// Trim trailing whitespace
					TrimTrailingWhitespaceAction.TrimTrailingWhitespace(
						view.CurrentSnapshot, 
						new Text.TextRange[] { view.CurrentSnapshot.TextRange }, 
						new Implementation.EditorViewTextChangeOptions(view) { CheckReadOnly = true, RetainSelection = true });
				}
				finally
				{
					// Runs even if the trim throws, so every suspend is paired with a resume.
					view.SyntaxEditor.ResumeEditorViewSelectionEvents();
				}
			}
		}
	}
}
