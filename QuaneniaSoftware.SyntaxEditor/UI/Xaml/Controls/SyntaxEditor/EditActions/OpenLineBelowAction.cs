using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Opens a new blank line below the current line and moves the caret to the new line.
	/// </summary>
	public class OpenLineBelowAction : Implementation.EditActionBase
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
			if (view == null) throw new ArgumentNullException("view");

			// Cache the last position
			Text.TextPosition lastPosition = view.Selection.LastPosition;

			// On a virtual line, the caret is not moved and the break goes in at the current
			// selection.
			try
			{
				// Selection events are held from the caret move through the insert.
				view.SyntaxEditor.SuspendEditorViewSelectionEvents();

				// Check for virtual space
				if (!view.IsVirtualLine(lastPosition.Line))
				{
					// Get the view line
					IEditorViewLine viewLine = view.GetViewLine(lastPosition);

					// Check for last line
					if (viewLine.IsLastLine)
					{
						// If last line, move to the end of the document
						view.Selection.StartOffset = view.CurrentSnapshot.Length;
					}
					else
					{
						// If not last line, move to the start of the next line
						view.Selection.StartOffset = viewLine.EndOffset;
					}
				}

				// Insert the line break
				view.ReplaceSelectedText(Text.TextChangeTypes.OpenLine, "\n", 
					new Implementation.EditorViewTextChangeOptions(view) { CheckReadOnly = true, VirtualCharacterFill = false });
			}
			finally
			{
				// Runs even if the insert throws.
				view.SyntaxEditor.ResumeEditorViewSelectionEvents();
			}
		}
	}
}
