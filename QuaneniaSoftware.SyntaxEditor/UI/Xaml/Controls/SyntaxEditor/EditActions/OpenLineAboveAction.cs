using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Opens a new blank line above the current line and moves the caret to the new line.
	/// </summary>
	public class OpenLineAboveAction : Implementation.EditActionBase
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
			return !(view.SyntaxEditor.Document.IsReadOnly);
		}

		/// <summary>
		/// Executes the edit action for the relevant view.
		/// </summary>
		/// <param name="view">The view that is being edited.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		public override void Execute(IEditorView view)
		{
			// The caret position is cached before the selection is moved, because it is used again
			// after the insert.
			if (view == null) throw new ArgumentNullException("view");

			// Cache the start position
			Text.TextPosition startPosition = view.Selection.FirstPosition;

			// Check for virtual space
			if (view.IsVirtualLine(startPosition.Line))
			{
				// On a virtual line, the selection is replaced with an empty string as an OpenLine
				// change instead of inserting a break.
				view.ReplaceSelectedText(Text.TextChangeTypes.OpenLine, String.Empty,
					new Implementation.EditorViewTextChangeOptions(view) { CheckReadOnly = true, VirtualCharacterFill = false });
			}
			else
			{
				try
				{
					view.SyntaxEditor.SuspendEditorViewSelectionEvents();

					// On the first line, the line start is known to be offset 0.
					if (startPosition.Line == 0)
					{
						// If on first line, move to the start of the document and insert a line break
						view.Selection.StartOffset = 0;
						view.ReplaceSelectedText(Text.TextChangeTypes.OpenLine, "\n",
							new Implementation.EditorViewTextChangeOptions(view) { CheckReadOnly = true, VirtualCharacterFill = false });
						// After the insert, offset 0 is the new blank line, so the caret is put
						// back there rather than left on the original text.
						view.Selection.StartOffset = 0;
					}
					else
					{
						// Otherwise, move to the start of the current line and insert a line break
						view.Selection.StartOffset = view.GetViewLine(startPosition).StartOffset;
						view.ReplaceSelectedText(Text.TextChangeTypes.OpenLine, "\n",
							new Implementation.EditorViewTextChangeOptions(view) { CheckReadOnly = true, VirtualCharacterFill = false });
						// The cached position still holds the original line number, and that line
						// is now the blank one. Re-querying its start puts the caret on the new
						// line, not on the text that moved down.
						view.Selection.StartOffset = view.GetViewLine(startPosition).StartOffset;
					}
				}
				finally
				{
					// Runs even if the insert throws, so selection events always resume.
					view.SyntaxEditor.ResumeEditorViewSelectionEvents();
				}
			}
		}
	}
}
