using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Removes the trailing whitespace (spaces, tabs, etc) from all selected lines in the editor.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="Whitespace")]
	public class TrimTrailingWhitespaceAction : Implementation.EditActionBase
	{

		/// <summary>
		/// Returns a value indicating whether the view accepts edit commands.
		/// </summary>
		/// <param name="view">A view over the document to check for EOL spacing.</param>
		/// <returns>
		/// <see langword="true"/> if the document can have its EOL spacing updated; otherwise, <see langword="false"/>.
		/// </returns>
		public override bool CanExecute(IEditorView view)
		{
			// Check for null
			if (view == null) throw new ArgumentNullException("view");

			// Only allow the action if the document can be edited
			return !(view.SyntaxEditor.Document.IsReadOnly);
		}

		/// <summary>
		/// Trims the trailing whitespace in al lines of the text range.
		/// </summary>
		/// <param name="reader">The <see cref="Text.ITextBufferReader"/> to use for reading from the text.</param>
		/// <param name="textRange">The <see cref="Text.TextRange"/> to inspect for trailing whitespace.</param>
		/// <param name="textChange">The <see cref="Text.ITextChange"/> to perform with.</param>
		private static void TrimTrailingWhitespace(Text.ITextBufferReader reader, Text.TextRange textRange, Text.ITextChange textChange)
		{
			// Normalize the range
			textRange.Normalize();

			// Position the reader at the start
			reader.Offset = textRange.StartOffset;

			// Set when whitespace other than '\n' has been read since the last non-whitespace
			// character or line break.
			bool whitespaceFound = false;
			// Start of the run that may be deleted. It moves past every non-whitespace character
			// and every '\n'. Only '\n' ends a line; any other whitespace counts toward the run.
			int trimStart = reader.Offset;
			// Reads exactly one character per pass, so the loop stops with the reader at
			// EndOffset.
			while (reader.Offset < textRange.EndOffset)
			{
				char ch = reader.Read();

				if ((ch != '\n') && (Char.IsWhiteSpace(ch)))
				{
					whitespaceFound = true;
				}
				else
				{
					// Reader.Offset is already past the '\n', so the -1 keeps the break. For
					// example, in "ab  \ncd" the run starts at 2, the '\n' leaves the offset at 5,
					// and DeleteText(2, 2) removes the two spaces. Deletions are only queued here;
					// nothing changes until the caller calls Apply.
					if ((whitespaceFound) && (ch == '\n'))
						textChange.DeleteText(trimStart, reader.Offset - 1 - trimStart);

					whitespaceFound = false;
					// Whitespace before text on the same line is not trailing, so the run restarts
					// after each non-whitespace character.
					trimStart = reader.Offset;
				}
			}

			// Trim the end
			if (whitespaceFound)
				textChange.DeleteText(trimStart, reader.Offset - trimStart);
		}
	
		/// <summary>
		/// Trims the trailing whitespace.
		/// </summary>
		/// <param name="snapshot">The <see cref="Text.ITextSnapshot"/> to perform the operation against.</param>
		/// <param name="textRanges">The selected <see cref="Text.TextRange">TextRanges</see>.</param>
		/// <param name="options">The <see cref="Text.ITextChangeOptions"/> to use.</param>
		/// <returns>
		/// <see langword="true"/> if the text was changed; otherwise, <see langword="false"/>.
		/// </returns>
		internal static bool TrimTrailingWhitespace(Text.ITextSnapshot snapshot, System.Collections.Generic.IEnumerable<Text.TextRange> textRanges, Text.ITextChangeOptions options)
		{
			// We want the text ranges to follow delta changes
			options.OffsetDelta = Text.TextChangeOffsetDelta.Forward;

			// Create a text change
			Text.ITextChange textChange = snapshot.CreateTextChange(Text.TextChangeTypes.TrimTrailingWhitespace, options);

			// Create a text buffer reader that will be re-used for every range
			Text.ITextBufferReader reader = snapshot.GetReader(0).BufferReader;

			// Iterate through every text range
			foreach (Text.TextRange textRange in textRanges)
			{
				// Trim it
				TrimTrailingWhitespace(reader, textRange, textChange);
			}

			// Apply
			return textChange.Apply();
		}
	
		/// <summary>
		/// Executes the edit action for the relevant view.
		/// </summary>
		/// <param name="view">The view that is being edited.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		public override void Execute(IEditorView view)
		{
			// Check for null
			if (view == null) throw new ArgumentNullException("view");

			// With a selection, only its ranges are trimmed, and the captured selection state is
			// restored only when Apply reports a change. With no selection, only the caret's line
			// is trimmed and the selection is retained.
			if (view.Selection.Length > 0)
			{
				try
				{
					// The selection state is captured inside the suspended region, before the text
					// moves under it.
					view.SyntaxEditor.SuspendEditorViewSelectionEvents();

					// Capture the current selection state
					IEditorViewSelectionState selectionState = view.Selection.CaptureState();

					// Trim trailing whitespace
					if (TrimTrailingWhitespace(view.CurrentSnapshot, view.Selection.GetTextRanges(), new Implementation.EditorViewTextChangeOptions(view) { CheckReadOnly = true }))
						selectionState.Restore();
				}
				finally
				{
					// Runs even if the trim throws.
					view.SyntaxEditor.ResumeEditorViewSelectionEvents();
				}
			}
			else
			{
				// Get the affected line
				int line = view.CurrentSnapshot.Lines.IndexOf(view.Selection.EndOffset);
				// The line is chosen from the selection's end offset, not its start.
				Text.ITextSnapshotLine textLine = view.CurrentSnapshot.Lines[line];

				// Make sure the line is not zero length
				if (textLine.Length > 0)
				{
					// Trim
					TrimTrailingWhitespace(
						view.CurrentSnapshot,
						new Text.TextRange[] { textLine.TextRange },
						new Implementation.EditorViewTextChangeOptions(view) { CheckReadOnly = true, RetainSelection = true });
				}
			}
		}
	}
}
