using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to switch the text of the line with the selection with the line below it.
	/// </summary>
	public class TransposeLinesAction : EditActionBase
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

			// Check if we are on a virtual line
			if (view.IsVirtualLine(view.Selection.EndPosition))
				return;

			// Cache a few values
			ITextSnapshot snapshot = view.CurrentSnapshot;

			// Check if we are on the last line, if we are then back up one
			TextPosition endPosition = view.Selection.EndPosition;
			// On the last line, the swap is made with the line above it instead. A document with
			// one line is left as it is.
			if (endPosition.Line == snapshot.Lines.Count - 1)
			{
				if (endPosition.Line == 0)
					return;
				endPosition = new TextPosition(endPosition.Line - 1, endPosition.Character);
			}

			try
			{
				// Temporarily suspend selection events since the actions may cause the selection to be in flux
				view.SyntaxEditor.SuspendEditorViewSelectionEvents();

				// Create a TextChange and call actions on it
				EditorViewTextChangeOptions options = new EditorViewTextChangeOptions(view);
				options.CheckReadOnly = true;
				options.RetainSelection = true;
				var textChange = snapshot.CreateTextChange(TextChangeTypes.TransposeLines, options);

				// Transpose the lines
				var firstSnapshotLine = snapshot.Lines[endPosition.Line];
				var secondSnapshotLine = snapshot.Lines[endPosition.Line + 1];
				// The terminator of the first line and all of the second line's text are deleted.
				// Reinserting the second line's text followed by "\n" before the first line swaps
				// the two lines.
				textChange.DeleteText(new TextRange(firstSnapshotLine.EndOffset, secondSnapshotLine.EndOffset));
				textChange.InsertText(firstSnapshotLine.StartOffset, snapshot.GetSubstring(secondSnapshotLine.TextRange) + "\n");

				// Apply the change
				textChange.Apply();

				// Set the selection to the new location
				view.Selection.StartOffset = view.PositionToOffset(new TextPosition(endPosition.Line + 1, endPosition.Character));
			}
			finally
			{
				// Resume selection events now that the actions are completed
				view.SyntaxEditor.ResumeEditorViewSelectionEvents();
			}
		}
	}
}
