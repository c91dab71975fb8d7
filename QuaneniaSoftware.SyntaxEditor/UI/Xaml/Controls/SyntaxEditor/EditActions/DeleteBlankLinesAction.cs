using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Represents an action that deletes blank lines.
	/// </summary>
	public class DeleteBlankLinesAction : EditActionBase {

		/// <summary>
		/// Deletes all blank lines.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> to edit.</param>
		/// <param name="textRange">The <see cref="TextRange"/> to search for whitespace.</param>
		/// <param name="options">The <see cref="ITextChangeOptions"/> to use when making the change.</param>
		/// <returns>
		/// <see langword="true"/> if the blank lines were deleted successfully; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool DeleteBlankLines(ITextSnapshot snapshot, TextRange textRange, ITextChangeOptions options) {
			// Offsets in the change refer to the original snapshot and are shifted sequentially as
			// earlier deletions apply.
			options.OffsetDelta = TextChangeOffsetDelta.SequentialOnly;
			ITextChange textChange = snapshot.CreateTextChange(TextChangeTypes.Delete, options);
			ITextBufferReader reader = snapshot.GetReader(textRange.StartOffset).BufferReader;
			
			// Scans line by line; a line is blank only when every character before its newline is
			// whitespace.
			while (reader.Offset < textRange.EndOffset) {
				// A line starting with non-whitespace cannot be blank and is skipped through its
				// newline.
				if (char.IsWhiteSpace(reader.Peek())) {
					int lineStart = reader.Offset;
					bool canRemove = true;
					while (reader.Offset < textRange.EndOffset) {
						char c = reader.Read();
						if (c == '\n')
							break;
						else if ((canRemove) && (!char.IsWhiteSpace(c)))
							canRemove = false;
					}
					// The removal includes the newline just read, so the blank line leaves no
					// empty row.
					if (canRemove)
						textChange.ReplaceText(lineStart, reader.Offset - lineStart, null);
				}
				else
					reader.ReadThrough('\n', textRange.EndOffset);
			}
			
			// All deletions apply as one change; the result reports whether it succeeded.
			return textChange.Apply();
		}

		/// <summary>
		/// Returns a value indicating whether the action can be executed given the state of the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The target <see cref="IEditorView"/>.</param>
		/// <returns>
		/// <see langword="true"/> if the action can be executed; otherwise, <see langword="false"/>.
		/// </returns>
		/// <exception cref="System.ArgumentNullException">The <paramref name="view"/> parameter is <see langword="null"/>.</exception>
		public override bool CanExecute(IEditorView view) {
			// A null view is rejected before any state is read.
			if (view == null)
				throw new ArgumentNullException("view");

			return !view.SyntaxEditor.Document.IsReadOnly;
		}

		/// <summary>
		/// Executes an action given the state of the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The target <see cref="IEditorView"/>.</param>
		/// <exception cref="ArgumentNullException">The <paramref name="view"/> parameter is <see langword="null"/>.</exception>
		public override void Execute(IEditorView view) {
			if (view == null)
				throw new ArgumentNullException("view");

			TextPositionRange positionRange = view.Selection.PositionRange.NormalizedTextPositionRange;
			// With no selection, the range is grown to the run of blank lines at or just above the
			// caret.
			if (positionRange.IsZeroLength) {
				IEditorViewLine viewLine = view.GetViewLine(positionRange.StartPosition);

				// No line
				if (viewLine == null)
					return;
				
				// Non-whitespace line
				if (viewLine.FirstNonWhitespaceCharacterIndex < viewLine.CharacterCount) {
					// Move to previous line to check for other whitespace lines
					viewLine = viewLine.PreviousLine;
					// On a text line, only a blank line directly above starts the upward run;
					// otherwise nothing is deleted.
					if ((viewLine != null) && (viewLine.FirstNonWhitespaceCharacterIndex == viewLine.CharacterCount)) {
						// Set initial range to empty line
						positionRange = viewLine.PositionRange;
						
						// Loop upward
						while (viewLine != null) {
							if (viewLine.FirstNonWhitespaceCharacterIndex < viewLine.CharacterCount)
								break;
							positionRange = new TextPositionRange(viewLine.StartPosition, positionRange.EndPosition);

							viewLine = viewLine.PreviousLine;
						}
					}
					else
						return;
				}
				
				// Whitespace line
				else {
					// Set initial range to current line
					positionRange = viewLine.PositionRange;

					// Loop downward
					viewLine = viewLine.NextLine;
					// The downward run stops before the last line or a virtual line.
					while ((viewLine != null) && (!viewLine.IsLastLine) && (!viewLine.IsVirtualLine)) {
						if (viewLine.FirstNonWhitespaceCharacterIndex < viewLine.CharacterCount)
							break;
						positionRange = new TextPositionRange(positionRange.StartPosition, viewLine.EndPosition);
						viewLine = viewLine.NextLine;
					}
				}
			}
			
			// Calculate the nearest view line ranges
			TextRange textRange = new TextRange(view.GetViewLine(positionRange.StartPosition).StartOffset, view.GetViewLine(positionRange.EndPosition).EndOffsetIncludingLineTerminator);
			
			// Zero length line
			if (textRange.IsZeroLength)
				return;

			// Delete blank lines
			DeleteBlankLines(view.CurrentSnapshot, textRange, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
		}

	}

}
