using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to switch the previous character with the current character.
	/// </summary>
	public class TransposeCharactersAction : EditActionBase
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

			// The reader starts at the selection end and is moved so that there is one character
			// before it and one at it.
			ITextSnapshotReader reader = view.CurrentSnapshot.GetReader(view.Selection.EndOffset);
			if (reader.IsAtSnapshotLineStart)
			{
				if (reader.IsAtSnapshotLineEnd)
					return;
				reader.ReadCharacter();
				if (reader.IsAtSnapshotLineEnd)
					return;
			}
			else
			{
				// At the end of a line, the two characters to swap are the last two. A line with
				// only one character is left as it is.
				if (reader.IsAtSnapshotLineEnd)
				{
					reader.ReadCharacterReverse();
					if (reader.IsAtSnapshotLineStart)
						return;
				}
			}

			int offset = reader.Offset;
			// The character at the offset is swapped with the one before it. For "ab" with the
			// offset at 1, the result is "ba".
			view.SyntaxEditor.Document.ReplaceText(TextChangeTypes.TransposeCharacters, offset - 1, 2, reader.Snapshot[offset].ToString() + reader.Snapshot[offset - 1], new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
		}
	}
}
