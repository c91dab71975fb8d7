using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to remove up to the next tab stop or outdent the selected line or code block.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Outdent")]
	public class RemoveTabStopOrOutdentAction : OutdentAction
	{
		/// <summary>
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			// With a single-line selection, the action removes whitespace up to a tab stop. With
			// more lines, it falls back to a normal outdent.
			if (view.Selection.PositionRange.Lines == 1)
			{
				if (view.SyntaxEditor.AcceptsTab)
				{
					// Skip backing up to a tab stop if this is virtual space
					if (view.IsVirtualCharacter(view.Selection.FirstPosition))
						return;

					// Back up until we reach a tab stop
					int tabSize = view.SyntaxEditor.Document.TabSize;
					int offset = view.Selection.FirstOffset;
					int newOffset = offset;
					ITextSnapshotReader reader = view.CurrentSnapshot.GetReader(offset);
					while (!reader.IsAtSnapshotLineStart)
					{
						char c = reader.ReadCharacterReverse();
						if ((c != '\t') && (c != ' '))
							break;

						newOffset = reader.Offset;
						int newColumn = view.GetCharacterColumn(reader.Offset);
						// Backing up stops at the previous tab stop. For example, with a tab size
						// of 4 and the caret at column 6 after spaces, columns 4 and 5 are
						// removed.
						if (newColumn % tabSize == 0)
							break;
					}

					// If we did not back up then move up to the next tab stop
					if (newOffset == offset)
					{
						reader.Offset = newOffset;
						while (!reader.IsAtSnapshotLineEnd)
						{
							char c = reader.ReadCharacter();
							if (c == '\t')
							{
								offset = reader.Offset;
								break;
							}
							else if (c == ' ')
							{
								offset = reader.Offset;
								// Spaces are counted from the caret. For example, with a tab size
								// of 4, the fourth space ends the removal.
								if (offset - newOffset >= tabSize)
									break;
							}
							else
								break;
						}
					}

					// Remove the spaces
					if (newOffset < offset)
					{
						var textChange = reader.Snapshot.CreateTextChange(TextChangeTypes.Outdent, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
						textChange.DeleteText(new TextRange(newOffset, offset));
						textChange.Apply();
					}
				}
			}
			else
			{
				base.Execute(view);
			}
		}
	}
}
