using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Inserts a line break at the current cursor position using Enter character.
	/// </summary>
	public class InsertLineBreakAction : Implementation.EditActionBase
	{

		/// <summary>
		/// Returns a value indicating whether the view accepts edit commands.
		/// </summary>
		/// <param name="view">A view over a document.</param>
		/// <returns>
		/// <see langword="true"/> if the document can accept edit commands; otherwise, <see langword="false"/>.
		/// </returns>
		public override bool CanExecute(IEditorView view)
		{
			if (view == null) throw new ArgumentNullException("view");
			// Only the document's read-only flag decides availability.
			return !(view.SyntaxEditor.Document.IsReadOnly);
		}

		/// <summary>
		/// Executes the edit action for the relevant view.
		/// </summary>
		/// <param name="view">The view that is being edited.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		public override void Execute(IEditorView view)
		{
			if (view == null) throw new ArgumentNullException("view");
			// Any selected text is replaced by a single '\n'. This runs as an Enter change with
			// read-only checking on and virtual character fill off.
			view.ReplaceSelectedText(Text.TextChangeTypes.Enter, "\n",
				new Implementation.EditorViewTextChangeOptions(view) { CheckReadOnly = true, VirtualCharacterFill = false });
		}
	}
}
