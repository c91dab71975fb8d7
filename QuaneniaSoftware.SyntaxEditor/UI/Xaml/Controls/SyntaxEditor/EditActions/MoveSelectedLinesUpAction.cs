using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to move the selected line(s) up.
	/// </summary>
	public class MoveSelectedLinesUpAction : EditActionBase
	{
		/// <summary>
		/// Returns a value indicating if the action can occur when the specified <see cref="IEditorView"/>
		/// has focus.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		/// <returns>
		/// <c>true</c> if the action can occur; otherwise, <c>false</c>.
		/// </returns>
		public override bool CanExecute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			return !view.SyntaxEditor.Document.IsReadOnly;
		}

		/// <summary>
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			IEditorViewLine firstViewLine = view.GetViewLine(view.Selection.FirstPosition);
			IEditorViewLine lastViewLine = view.GetViewLine(view.Selection.LastPosition);
			if ((firstViewLine == null) || (lastViewLine == null))
				return;

			// Check if we are in multi-line selection and the trailing on the next line
			if (firstViewLine.StartOffset < lastViewLine.StartOffset)
			{
				// If the last character is the first character, back off to prevent including the next line in the move
				var endPosition = view.Selection.LastPosition;
				if (endPosition.Character == 0)
				{
					// A selection that ends at column 0 of a later line does not take that line
					// along with the moved block.
					lastViewLine = lastViewLine.PreviousLine;
					if (lastViewLine == null)
						return;
				}
			}

			IEditorViewLine previousViewLine = firstViewLine.PreviousLine;
			// With no line above, the block is already at the top and there is nothing to do.
			if ((previousViewLine == null) || lastViewLine.IsVirtualLine || (firstViewLine.StartOffset == previousViewLine.StartOffset))
				return;

			// Cache a few values
			ITextSnapshot snapshot = view.CurrentSnapshot;

			try
			{
				// Temporarily suspend selection events since the actions may cause the selection to be in flux
				view.SyntaxEditor.SuspendEditorViewSelectionEvents();

				// Capture the selection state
				TextPositionRange positionRange = view.Selection.PositionRange;

				// Create a TextChange and call actions on it
				EditorViewTextChangeOptions options = new EditorViewTextChangeOptions(view);
				options.CheckReadOnly = true;
				options.RetainSelection = true;
				// The insert point lies after the deleted range. A positive delta shifts later
				// offsets by the deleted length.
				options.OffsetDelta = TextChangeOffsetDelta.Positive;
				var textChange = snapshot.CreateTextChange(TextChangeTypes.MoveSelectedLinesUp, options);

				// Move the lines (don't include the line terminator since the under language will affect it)
				string previousLineText = "\n" + snapshot.GetSubstring(previousViewLine.TextRange);
				textChange.DeleteText(previousViewLine.TextRangeIncludingLineTerminator);
				// The line above is appended after the block, so the block moves up by one line.
				textChange.InsertText(lastViewLine.EndOffset, previousLineText);

				// Apply the change
				if (textChange.Apply())
				{
					// Restore the selection
					view.Selection.SelectRange(new TextPosition(positionRange.StartPosition.Line - 1, positionRange.StartPosition.Character), new TextPosition(positionRange.EndPosition.Line - 1, positionRange.EndPosition.Character));
				}
			}
			finally
			{
				// Resume selection events now that the actions are completed
				view.SyntaxEditor.ResumeEditorViewSelectionEvents();
			}
		}
	}
}
