using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to switch the current word in the selection with the next word.
	/// </summary>
	public class TransposeWordsAction : EditActionBase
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

			ITextSnapshotReader reader = view.CurrentSnapshot.GetReader(view.Selection.EndOffset);

			// Try to find the starting word position
			reader.GoToCurrentWordStart();
			// When the caret is not in a word, the search goes backward to the nearest word that
			// starts with a letter or digit.
			if (!char.IsLetterOrDigit(reader.Character))
			{
				while (!reader.IsAtSnapshotStart)
				{
					reader.GoToPreviousWordStart();
					if (char.IsLetterOrDigit(reader.Character))
						break;
				}
			}
			// If there is no such word before the caret, nothing happens.
			if (!char.IsLetterOrDigit(reader.Character))
				return;

			// Determine the first word range
			int offset = reader.Offset;
			reader.GoToCurrentWordEnd();
			TextRange word1Range = new TextRange(offset, reader.Offset);

			// Find the starting offset of the second word
			reader.GoToNextWordStart();
			// Punctuation is skipped, so the second word is the next one that starts with a letter
			// or digit.
			if (!char.IsLetterOrDigit(reader.Character))
			{
				while (!reader.IsAtSnapshotEnd)
				{
					reader.GoToNextWordStart();
					if (char.IsLetterOrDigit(reader.Character))
						break;
				}
			}
			if (!char.IsLetterOrDigit(reader.Character))
				return;

			// Determine the second word range
			offset = reader.Offset;
			reader.GoToCurrentWordEnd();
			TextRange word2Range = new TextRange(offset, reader.Offset);

			// Transpose the words
			try
			{
				// Temporarily suspend selection events since the actions may cause the selection to be in flux
				view.SyntaxEditor.SuspendEditorViewSelectionEvents();

				// Create a TextChange and call actions on it
				EditorViewTextChangeOptions options = new EditorViewTextChangeOptions(view);
				options.CheckReadOnly = true;
				var textChange = reader.Snapshot.CreateTextChange(TextChangeTypes.TransposeWords, options);

				// Transpose the words
				textChange.DeleteText(word2Range);
				textChange.ReplaceText(word1Range, reader.Snapshot.GetSubstring(word2Range));
				// The insert offset is adjusted by the difference in word length, since the first
				// word's replacement shifts later text. For example, swapping "ab" and "cdef"
				// moves the second position by 2.
				textChange.InsertText(word2Range.StartOffset + (word2Range.Length - word1Range.Length), reader.Snapshot.GetSubstring(word1Range));

				// Apply the change
				textChange.Apply();
			}
			finally
			{
				// Resume selection events now that the actions are completed
				view.SyntaxEditor.ResumeEditorViewSelectionEvents();
			}
		}
	}
}
