using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System;
using System.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to toggle the character casing of the currently selected text.
	/// </summary>
	public class ToggleCharacterCasingAction : EditActionBase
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

			// Cache off the position range so it can be restored later
			TextPositionRange positionRange = view.Selection.PositionRange;
			// The mode is captured along with the range, so a block selection comes back as a
			// block selection.
			SelectionModes mode = view.Selection.Mode;

			// Expand the selection by one text position
			bool didContainText = false;
			// An empty selection toggles the character after the caret. It does nothing at the end
			// of the document or in virtual space.
			if (view.Selection.Length == 0)
			{
				// Check if there is another character to select
				if (view.Selection.EndOffset == view.CurrentSnapshot.Length)
					return;
				if (view.IsVirtualCharacter(view.Selection.EndPosition))
					return;

				// Select the next character
				view.Selection.SelectRange(new TextRange(view.Selection.EndOffset, view.Selection.EndOffset + 1));
			}
			else
			{
				didContainText = true;
			}

			// Build a string containing the toggled characters (doing the work here avoids using a change controller that would have to delete and insert)
			string text = view.SelectedText;
			StringBuilder toggledText = new StringBuilder();
			foreach (char c in text)
			{
				if (char.IsLetter(c))
					toggledText.Append((char.IsUpper(c) ? char.ToLower(c) : char.ToUpper(c)));
				else
					toggledText.Append(c);
			}

			// Make the toggle change
			try
			{
				// Temporarily suspend selection events since the actions may cause the selection to be in flux
				view.SyntaxEditor.SuspendEditorViewSelectionEvents();

				// SelectInsertedText is on only when the user had selected text. In the
				// single-character case, the original caret is restored below.
				if (view.ReplaceSelectedText(TextChangeTypes.ToggleCase, toggledText.ToString(), new EditorViewTextChangeOptions(view) { CheckReadOnly = true, VirtualCharacterFill = false, SelectInsertedText = didContainText }))
				{
					// Restore the selection
					view.Selection.SelectRange(positionRange, mode);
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
