using System;
using System.Collections.Generic;
using System.Text;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to convert the runs of spaces in the selection into tabs where they reach a tab stop.
	/// </summary>
	public class ConvertSpacesToTabsAction : EditActionBase
	{
		/// <summary>
		/// Returns a value indicating if the action can occur when the specified <see cref="IEditorView"/> has focus.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		/// <returns><c>true</c> if the action can occur; otherwise, <c>false</c>.</returns>
		public override bool CanExecute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			return !view.SyntaxEditor.Document.IsReadOnly;
		}

		/// <summary>
		/// Converts the runs of spaces and tabs in text ranges so that each tab stop they reach is a tab, followed by the spaces left over.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> to change.</param>
		/// <param name="textRanges">The text ranges to convert.</param>
		/// <param name="options">The options of the text change.</param>
		/// <param name="tabSize">The number of columns between tab stops.</param>
		/// <param name="leadingWhitespaceOnly">Whether only the whitespace at the start of each line is converted.</param>
		/// <returns><c>true</c> if the text was changed; otherwise, <c>false</c>.</returns>
		public static bool ConvertSpacesToTabs(ITextSnapshot snapshot, IEnumerable<TextRange> textRanges, ITextChangeOptions options, int tabSize, bool leadingWhitespaceOnly)
		{
			return ConvertWhitespace(snapshot, textRanges, options, tabSize, leadingWhitespaceOnly, true);
		}

		/// <summary>
		/// Rewrites the whitespace runs in text ranges, with tabs at the tab stops or with spaces only.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> to change.</param>
		/// <param name="textRanges">The text ranges to convert.</param>
		/// <param name="options">The options of the text change.</param>
		/// <param name="tabSize">The number of columns between tab stops.</param>
		/// <param name="leadingWhitespaceOnly">Whether only the whitespace at the start of each line is converted.</param>
		/// <param name="useTabs">Whether tab stops become tabs; otherwise every run becomes spaces.</param>
		/// <returns><c>true</c> if the text was changed; otherwise, <c>false</c>.</returns>
		internal static bool ConvertWhitespace(ITextSnapshot snapshot, IEnumerable<TextRange> textRanges, ITextChangeOptions options, int tabSize, bool leadingWhitespaceOnly, bool useTabs)
		{
			if (snapshot == null)
				throw new ArgumentNullException("snapshot");
			if (textRanges == null)
				throw new ArgumentNullException("textRanges");
			if (tabSize < 1)
				tabSize = 1;

			// Every replacement uses original-snapshot offsets and is shifted sequentially when applied
			options.OffsetDelta = TextChangeOffsetDelta.SequentialOnly;
			ITextChange textChange = snapshot.CreateTextChange(TextChangeTypes.TextReplacement, options);
			bool hasChanges = false;

			foreach (TextRange range in textRanges)
			{
				TextRange textRange = range.NormalizedTextRange;
				int firstLine = snapshot.Lines.IndexOf(textRange.StartOffset);
				int lastLine = snapshot.Lines.IndexOf(textRange.EndOffset);
				for (int lineIndex = firstLine; lineIndex <= lastLine; lineIndex++)
				{
					ITextSnapshotLine line = snapshot.Lines[lineIndex];
					string text = line.Text;
					int column = 0;
					int index = 0;
					while (index < text.Length)
					{
						char c = text[index];
						if ((c != ' ') && (c != '\t'))
						{
							if (leadingWhitespaceOnly)
								break;
							column++;
							index++;
							continue;
						}

						// Measure the whitespace run
						int runStart = index;
						int startColumn = column;
						while ((index < text.Length) && ((text[index] == ' ') || (text[index] == '\t')))
						{
							column = (text[index] == '\t' ? (column / tabSize + 1) * tabSize : column + 1);
							index++;
						}

						// Runs outside a non-empty range are left alone; an empty range converts its whole line
						int runStartOffset = line.StartOffset + runStart;
						int runEndOffset = line.StartOffset + index;
						if ((textRange.Length > 0) && ((runEndOffset <= textRange.StartOffset) || (runStartOffset >= textRange.EndOffset)))
							continue;

						string newRun = GetWhitespace(startColumn, column, tabSize, useTabs);
						string oldRun = text.Substring(runStart, index - runStart);
						if (newRun != oldRun)
						{
							textChange.ReplaceText(new TextRange(runStartOffset, runEndOffset), newRun);
							hasChanges = true;
						}
					}
				}
			}

			return (hasChanges && textChange.Apply());
		}

		/// <summary>
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be changed.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			try
			{
				view.SyntaxEditor.SuspendEditorViewSelectionEvents();
				IEditorViewSelectionState state = view.Selection.CaptureState();
				if (ConvertSpacesToTabs(view.CurrentSnapshot, view.Selection.GetTextRanges(), new EditorViewTextChangeOptions(view) { CheckReadOnly = true }, view.SyntaxEditor.Document.TabSize, false))
					state.Restore();
			}
			finally
			{
				view.SyntaxEditor.ResumeEditorViewSelectionEvents();
			}
		}

		/// <summary>
		/// Returns the whitespace that spans from one column to another.
		/// </summary>
		/// <param name="startColumn">The column the whitespace starts at.</param>
		/// <param name="endColumn">The column the whitespace ends at.</param>
		/// <param name="tabSize">The number of columns between tab stops.</param>
		/// <param name="useTabs">Whether tab stops are reached with tabs.</param>
		/// <returns>The whitespace.</returns>
		private static string GetWhitespace(int startColumn, int endColumn, int tabSize, bool useTabs)
		{
			StringBuilder whitespace = new StringBuilder();
			int column = startColumn;
			// A run one column wide stays a space even where it reaches a tab stop
			if ((useTabs) && (endColumn - startColumn > 1))
			{
				int nextTabStop = (column / tabSize + 1) * tabSize;
				while (nextTabStop <= endColumn)
				{
					whitespace.Append('\t');
					column = nextTabStop;
					nextTabStop += tabSize;
				}
			}
			whitespace.Append(' ', endColumn - column);
			return whitespace.ToString();
		}
	}
}
