using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to move the selected line(s) down.
	/// </summary>
	public class MoveSelectedLinesDownAction : EditActionBase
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

			// Both ends are resolved to view lines, so a selection made in either direction is
			// handled the same way.
			IEditorViewLine firstViewLine = view.GetViewLine(view.Selection.FirstPosition);
			IEditorViewLine lastViewLine = view.GetViewLine(view.Selection.LastPosition);
			if ((firstViewLine == null) || (lastViewLine == null))
				return;

			// Check if we are in multi-line selection and the trailing on the next line
			if (firstViewLine.StartOffset < lastViewLine.StartOffset)
			{
				// If the last character is the first character, back off to prevent including the next line in the move
				if (view.Selection.LastPosition.Character == 0)
				{
					// A selection that ends at column 0 of a later line does not take that line
					// along with the moved block.
					lastViewLine = lastViewLine.PreviousLine;
					if (lastViewLine == null)
						return;
				}
			}

			IEditorViewLine nextViewLine = lastViewLine.NextLine;
			// There is nothing to move past when no real line follows, or when the next line
			// begins at the same offset as the current one.
			if ((nextViewLine == null) || nextViewLine.IsVirtualLine || (lastViewLine.StartOffset == nextViewLine.StartOffset))
				return;

			// Cache a few values
			ITextSnapshot snapshot = view.CurrentSnapshot;

			try
			{
				// Temporarily suspend selection events since the actions may cause the selection to be in flux
				view.SyntaxEditor.SuspendEditorViewSelectionEvents();

				// Capture the selection state
				IEditorViewSelectionState state = view.Selection.CaptureState(TextRangeTrackingModes.None);

				// Create a TextChange and call actions on it
				EditorViewTextChangeOptions options = new EditorViewTextChangeOptions(view);
				options.CheckReadOnly = true;
				options.RetainSelection = true;
				var textChange = snapshot.CreateTextChange(TextChangeTypes.MoveSelectedLinesDown, options);

				// When the line below is the last line, it has no terminator of its own. The
				// newline in front of it is removed instead, so the document does not end up with
				// an extra blank line.
				if (nextViewLine.IsLastLine)
				{
					// Reverse the operation since we will need to remove the last line terminator
					string nextLineText = snapshot.GetSubstring(nextViewLine.TextRange) + "\n";
					var deleteRange = nextViewLine.TextRangeIncludingLineTerminator;
					// For example, if the last line covers offsets 40 to 45, the deleted range
					// becomes 39 to 45 and takes the preceding "\n" with it.
					deleteRange = new TextRange(deleteRange.StartOffset - 1, deleteRange.EndOffset);

					// Move the lines
					textChange.DeleteText(deleteRange);
					// The insert uses an offset from the snapshot taken before the change. The
					// delete comes after it in the document, so the insert offset is not shifted
					// by it.
					textChange.InsertText(firstViewLine.StartOffset, nextLineText);
				}
				else
				{
					// Get the text of the next line followed by a line terminator
					string nextLineText = snapshot.GetSubstring(nextViewLine.TextRange) + "\n";

					// Move the lines
					textChange.DeleteText(nextViewLine.TextRangeIncludingLineTerminator);
					// The line below is reinserted above the selected block, so the block moves
					// down by one line with no change to its own text.
					textChange.InsertText(firstViewLine.StartOffset, nextLineText);
				}

				// Apply the change
				if (textChange.Apply())
				{
					// Restore the selection
					state.Restore();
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
