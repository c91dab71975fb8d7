using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to insert a tab stop at the caret or, when several lines are selected, to indent them.
	/// </summary>
	public class InsertTabStopOrIndentAction : EditActionBase
	{
		/// <summary>
		/// Returns a value indicating if the editor accepts tabs and its document is editable.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		/// <returns><c>true</c> if the action can occur; otherwise, <c>false</c>.</returns>
		public override bool CanExecute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			return (view.SyntaxEditor.AcceptsTab) && (!view.SyntaxEditor.Document.IsReadOnly);
		}

		/// <summary>
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be changed.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			IEditorDocument document = view.SyntaxEditor.Document;
			int tabSize = Math.Max(1, document.TabSize);

			// One line: the selection is replaced by the whitespace up to the next tab stop
			if (view.Selection.PositionRange.Lines == 1)
			{
				string tabText = "\t";
				if (document.AutoConvertTabsToSpaces)
				{
					int column = view.GetCharacterColumn(view.Selection.FirstPosition);
					tabText = new string(' ', tabSize - (column % tabSize));
				}
				view.ReplaceSelectedText(TextChangeTypes.Typing, tabText, new EditorViewTextChangeOptions(view) { CheckReadOnly = true, CanApplyToBlockEdit = true });
				return;
			}

			// Several lines: each selected line that has text is indented, leaving out a last line the selection only touches at its start
			TextPosition firstPosition = view.Selection.FirstPosition;
			TextPosition lastPosition = view.Selection.LastPosition;
			int lastLine = ((lastPosition.Character == 0) && (lastPosition.Line > firstPosition.Line) ? lastPosition.Line - 1 : lastPosition.Line);
			string indentText = (document.AutoConvertTabsToSpaces ? new string(' ', tabSize) : "\t");

			try
			{
				view.SyntaxEditor.SuspendEditorViewSelectionEvents();
				IEditorViewSelectionState state = view.Selection.CaptureState();

				ITextSnapshot snapshot = view.CurrentSnapshot;
				ITextChangeOptions options = new EditorViewTextChangeOptions(view) { CheckReadOnly = true };
				options.OffsetDelta = TextChangeOffsetDelta.SequentialOnly;
				ITextChange textChange = snapshot.CreateTextChange(TextChangeTypes.TextReplacement, options);
				for (int lineIndex = firstPosition.Line; lineIndex <= lastLine; lineIndex++)
				{
					ITextSnapshotLine line = snapshot.Lines[lineIndex];
					if (line.Length > 0)
						textChange.InsertText(line.StartOffset, indentText);
				}

				if (textChange.Apply())
					state.Restore();
			}
			finally
			{
				view.SyntaxEditor.ResumeEditorViewSelectionEvents();
			}
		}
	}
}
