using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// Represents an action that deletes horizontal whitespace around the caret position.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Whitespace")]
	public class DeleteHorizontalWhitespaceAction : EditActionBase {

		/// <summary>
		/// Deletes all whitespace.
		/// </summary>
		/// <param name="reader">An <see cref="ITextBufferReader"/> to use when reading.</param>
		/// <param name="textRange">The <see cref="TextRange"/> to search for whitespace.</param>
		/// <param name="textChange">The <see cref="ITextChange"/> to use when making changes.</param>
		private static void DeleteAllWhitespace(ITextBufferReader reader, TextRange textRange, ITextChange textChange) {
			// The range is normalized so a reversed selection scans forward.
			textRange.Normalize();
			reader.Offset = textRange.StartOffset;
			while (reader.Offset < textRange.EndOffset) {
				char c = reader.Read();
				// Newlines are kept so only horizontal whitespace goes; each deletion is one
				// character at its original offset.
				if ((c != '\n') && (char.IsWhiteSpace(c)))
					textChange.DeleteText(reader.Offset - 1, 1);
			}
		}

		/// <summary>
		/// Deletes horizontal whitespace.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> to edit.</param>
		/// <param name="textRanges">The <see cref="TextRange"/> instances to search for whitespace.</param>
		/// <param name="options">The <see cref="ITextChangeOptions"/> to use when making the change.</param>
		/// <returns>
		/// <see langword="true"/> if the whitespace was deleted successfully; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool DeleteHorizontalWhitespace(ITextSnapshot snapshot, System.Collections.Generic.IEnumerable<TextRange> textRanges, ITextChangeOptions options) {
			// All deletions use original-snapshot offsets and are shifted sequentially when
			// applied.
			options.OffsetDelta = TextChangeOffsetDelta.SequentialOnly;
			ITextChange textChange = snapshot.CreateTextChange(TextChangeTypes.Delete, options);
			ITextBufferReader bufferReader = snapshot.GetReader(0).BufferReader;
			
			// If any of the text ranges have successive whitespaces, reduce it to single spaces, otherwise, remove ALL whitespace
			bool hasSuccessiveWhitespace = false;
			// The mode is chosen once for all ranges: any run of two or more whitespace characters
			// reduces runs everywhere, otherwise every whitespace character is removed.
			foreach (TextRange textRange in textRanges) {
				hasSuccessiveWhitespace |= HasSequentialWhitespace(bufferReader, textRange);
				if (hasSuccessiveWhitespace)
					break;
			}
			
			// At least two whitespaces were in a row somewhere
			if (hasSuccessiveWhitespace) {
				foreach (TextRange textRange in textRanges)
					ReduceWhitespace(bufferReader, textRange, textChange);
			}

			// Single whitespace characters only
			else {
				foreach (TextRange textRange in textRanges)
					DeleteAllWhitespace(bufferReader, textRange, textChange);
			}

			return textChange.Apply();
		}

		/// <summary>
		/// Returns a value that indicates whether there are successive whitespace characters.
		/// </summary>
		/// <param name="reader">An <see cref="ITextBufferReader"/> to use when reading.</param>
		/// <param name="textRange">The <see cref="TextRange"/> to search for whitespace.</param>
		/// <returns>
		/// <see langword="true"/> if the whitespace characters are successive; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool HasSequentialWhitespace(ITextBufferReader reader, TextRange textRange) {
			textRange.Normalize();
			reader.Offset = textRange.StartOffset;
			bool hasWhitespace = false;
			// A newline breaks a run, so whitespace at the end of one line and start of the next
			// does not count as successive.
			while (reader.Offset < textRange.EndOffset) {
				char c = reader.Read();
				if (c == '\n')
					hasWhitespace = false;
				else if (char.IsWhiteSpace(c)) {
					if (hasWhitespace)
						return true;
					else
						hasWhitespace = true;
				}
				else
					hasWhitespace = false;
			}
			return false;
		}

		/// <summary>
		/// Reduces sequential whitespace to a single whitespace character.
		/// </summary>
		/// <param name="reader">An <see cref="ITextBufferReader"/> to use when reading.</param>
		/// <param name="textRange">The <see cref="TextRange"/> to search for whitespace.</param>
		/// <param name="textChange">The <see cref="ITextChange"/> to use when making changes.</param>
		private static void ReduceWhitespace(ITextBufferReader reader, TextRange textRange, ITextChange textChange) {
			// Read the whitespace in the sub-snapshot, watching for cases where the 
			// previous character is whitespace
			textRange.Normalize();
			reader.Offset = textRange.StartOffset;
			bool hasWhiteSpace = false;
			int whiteSpaceStart = reader.Offset;
			// Leading whitespace on a line is removed entirely rather than reduced.
			bool isStartOfLine = true;
			while (reader.Offset < textRange.EndOffset) {
				char c = reader.Read();
				if ((c != '\n') && (char.IsWhiteSpace(c))) {
					// Remember the white space
					hasWhiteSpace = true;
				}
				else {
					// Remove the whitespace
					if (hasWhiteSpace) {
						// Runs at a line start or before a newline are deleted; an inner run
						// longer than one becomes a single space, for example three spaces then
						// "x" gives one space.
						if ((isStartOfLine) || (c == '\n'))
							textChange.DeleteText(whiteSpaceStart, reader.Offset - 1 - whiteSpaceStart);
						else if (reader.Offset - whiteSpaceStart > 2)	// Do not replace if there is just a single whitespace
							textChange.ReplaceText(whiteSpaceStart, reader.Offset - 1 - whiteSpaceStart, " ");
					}

					// Prepare for next run
					isStartOfLine = (c == '\n');
					hasWhiteSpace = false;
					// The next run begins after the character just read.
					whiteSpaceStart = reader.Offset;
				}
			}

			// Trailing whitespace at the end of the buffer
			if (hasWhiteSpace)
				textChange.DeleteText(whiteSpaceStart, reader.Offset - whiteSpaceStart);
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

			// Remove all horizontal whitespace for each selection if there is a selection
			if (view.Selection.Length > 0) {
				// Selection events are suspended so the selection can be restored after the edit
				// without raising intermediate changes; resuming in finally keeps events working
				// if the edit throws.
				try {
					view.SyntaxEditor.SuspendEditorViewSelectionEvents();
					IEditorViewSelectionState viewSelectionState = view.Selection.CaptureState();
					// The captured selection is restored only when the change applied.
					if (DeleteHorizontalWhitespace(view.CurrentSnapshot, view.Selection.GetTextRanges(), new EditorViewTextChangeOptions(view) { CheckReadOnly = true }))
						viewSelectionState.Restore();
				}
				finally {
					view.SyntaxEditor.ResumeEditorViewSelectionEvents();
				}
			}

			// If no selection, reduce whitespace to a single whitespace at the current position or remove all of it if on an empty line
			else {
				// Move backwards past horizontal whitespace
				int currentOffset = view.Selection.EndOffset;
				int initialOffset = currentOffset;
				ITextSnapshotReader bufferReader = view.CurrentSnapshot.GetReader(currentOffset);
				// Scans back across whitespace on the caret's line only, stopping at the line
				// start.
				while (!bufferReader.IsAtSnapshotLineStart) {
					// Quit unless whitespace
					if (!char.IsWhiteSpace(bufferReader.PeekCharacterReverse()))
						break;

					// Read the whitespace backwards and save offset
					bufferReader.ReadCharacterReverse();
					currentOffset = bufferReader.Offset;
				}
				bool isStartOfLine = bufferReader.IsAtSnapshotLineStart;

				// Move forwards past horizontal whitespace
				bufferReader.Offset = initialOffset;
				// Scans forward across whitespace, stopping at the line end.
				while (!bufferReader.IsAtSnapshotLineEnd) {
					// Quit unless whitespace
					if (!char.IsWhiteSpace(bufferReader.PeekCharacter()))
						break;

					// Read the whitespace forwards and save offset
					bufferReader.ReadCharacter();
					initialOffset = bufferReader.Offset;
				}
				bool isEndOfLine = bufferReader.IsAtSnapshotLineEnd;

				if (currentOffset < initialOffset) {
					// A run touching the line start or end is removed entirely.
					if (isStartOfLine || isEndOfLine) {
						// Delete all the horizontal whitespace
						TextRange slice = new TextRange(currentOffset, initialOffset);
						view.SyntaxEditor.Document.DeleteText(TextChangeTypes.Delete, slice.FirstOffset, slice.AbsoluteLength, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
					}
					else if (initialOffset - currentOffset > 1) {
						// Reduce the whitespace run to a single character
						TextRange slice = new TextRange(currentOffset + 1, initialOffset);
						view.SyntaxEditor.Document.DeleteText(TextChangeTypes.Delete, slice.FirstOffset, slice.AbsoluteLength, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
					}
				}
			}
		}
		
	}

}
