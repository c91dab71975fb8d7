using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.Text.Utility;
using Range = QuaneniaSoftware.Text.Utility.Range;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {
	
	/// <summary>
	/// Represents an action that deletes to the previous word.
	/// </summary>
	public class BackspaceToPreviousWordAction : EditActionBase {

		#region CanExecute

		/// <summary>
		/// Returns a value indicating whether the action can be executed given the state of the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The target <see cref="IEditorView"/>.</param>
		/// <returns>
		/// <see langword="true"/> if the action can be executed; otherwise, <see langword="false"/>.
		/// </returns>
		/// <exception cref="ArgumentNullException">The <paramref name="view"/> parameter is <see langword="null"/>.</exception>
		public override bool CanExecute(IEditorView view) {
			// A null view is rejected before any state is read.
			if (view == null)
				throw new ArgumentNullException("view");

			// Only the document's read-only flag decides availability.
			return !view.SyntaxEditor.Document.IsReadOnly;
		}

		#endregion

		#region Execute
		
		/// <summary>
		/// Executes the action given the state of the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The target <see cref="IEditorView"/>.</param>
		/// <exception cref="ArgumentNullException">The <paramref name="view"/> parameter is <see langword="null"/>.</exception>
		public override void Execute(IEditorView view) {
			if (view == null)
				throw new ArgumentNullException("view");

			// Get the selection range
			var selectionRange = view.Selection.TextRange.NormalizedTextRange;
			
			// There is text selected
			if (selectionRange.Length != 0) {
				EditorViewTextChangeOptions options = new EditorViewTextChangeOptions(view) { CheckReadOnly = true };
				// Each block-selection line slice is extended left to the previous word start
				// found by the language's word break finder; column 0 and lines with no view line
				// are unchanged.
				options.BlockEditRangeAdjustFunc = (viewLine, characterRange) => {
					if ((viewLine != null) && (characterRange.Min > 0)) {
						// Get the relative offset
						int relativeOffset = viewLine.CharacterIndexToOffset(characterRange.Min);

						// Get the snapshot offset
						TextSnapshotOffset snapshotOffset = new TextSnapshotOffset(view.CurrentSnapshot, relativeOffset);

						// Find the previous word start
						IWordBreakFinder wordBreakFinder = view.SyntaxEditor.Document.Language.GetWordBreakFinder();
						// A language without its own finder falls back to the default word rules.
						if (wordBreakFinder == null)
							wordBreakFinder = new DefaultWordBreakFinder();
						int wordStart = wordBreakFinder.FindPreviousWordStart(snapshotOffset);
						
						// Set the adjusted range
						characterRange = new Range(viewLine.OffsetToCharacterIndex(wordStart), characterRange.Max);
					}
					return characterRange;
				};

				view.DeleteSelectedText(TextChangeTypes.Delete, options);
			}

			// Non-zero length selection
			else if (!view.Selection.IsZeroLength) {
				// A virtual-space selection collapses to its first position and deletes nothing.
				view.Selection.StartPosition = view.Selection.FirstPosition;
			}

			// On a virtual line
			else if (view.IsVirtualLine(view.Selection.EndPosition.Line)) {
				// On a virtual line there is no text, so the caret jumps to column 0.
				view.Selection.StartPosition = new TextPosition(view.Selection.EndPosition.Line, 0);
			}

			// At the start of the snapshot
			else if (selectionRange.EndOffset == 0) {
				// Do nothing
			}

			// Normal
			else {
				// Find the previous word
				int wordStart = view.FindPreviousWordStart();
				// The start is moved out of any hidden region so the whole region is deleted.
				int deleteStart = Helper.GetVisibleOffset(view, new TextSnapshotOffset(view.CurrentSnapshot, wordStart), false);
				
				// Keep within the virtual bounds
				if (deleteStart >= selectionRange.EndOffset) {
					// If that moved the start to or past the caret, the region is taken from the
					// other side, capped at the caret so the length is never negative.
					deleteStart = Math.Min(selectionRange.EndOffset, Helper.GetVisibleOffset(view, new TextSnapshotOffset(view.CurrentSnapshot, wordStart), true));
				}
				
				view.SyntaxEditor.Document.DeleteText(TextChangeTypes.Delete, deleteStart, selectionRange.EndOffset - deleteStart, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
			}
		}

		#endregion

	}

}
