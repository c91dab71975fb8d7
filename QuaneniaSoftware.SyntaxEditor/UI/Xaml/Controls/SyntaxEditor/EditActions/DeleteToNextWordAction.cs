using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.Text.Utility;
using Range = QuaneniaSoftware.Text.Utility.Range;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {
	
	/// <summary>
	/// Represents an action that deletes to the next word.
	/// </summary>
	public class DeleteToNextWordAction : EditActionBase {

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
		/// Executes an action given the state of the specified <see cref="IEditorView"/>.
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
				// Each block-selection slice extends right to the next word start; slices ending
				// in virtual space or lacking a view line are unchanged.
				options.BlockEditRangeAdjustFunc = (viewLine, characterRange) => {
					if ((viewLine != null) && (!viewLine.IsVirtualCharacter(characterRange.Max, true))) {
						// Get the relative offset
						int relativeOffset = viewLine.CharacterIndexToOffset(characterRange.Max);

						// Get the snapshot offset
						TextSnapshotOffset snapshotOffset = new TextSnapshotOffset(view.CurrentSnapshot, relativeOffset);

						// Find the next whitespace and move to the next non-whitespace
						IWordBreakFinder wordBreakFinder = view.SyntaxEditor.Document.Language.GetWordBreakFinder();
						// A language without its own finder falls back to the default word rules.
						if (wordBreakFinder == null)
							wordBreakFinder = new DefaultWordBreakFinder();
						int wordStart = wordBreakFinder.FindNextWordStart(snapshotOffset);
						
						// Set the adjusted range
						characterRange = new Range(characterRange.Min, viewLine.OffsetToCharacterIndex(wordStart));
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

			// At the end of the snapshot
			else if (selectionRange.EndOffset >= view.CurrentSnapshot.Length) {
				// Do nothing
			}

			// Normal
			else {
				// Get any virtual characters
				string virtualCharacters = view.GetVirtualCharacterFillString(view.Selection.EndPosition, true);

				// Find the next word
				int wordStart = view.FindNextWordStart();
				// The end is moved past any hidden region so the whole region is deleted.
				int deleteEnd = Helper.GetVisibleOffset(view, new TextSnapshotOffset(view.CurrentSnapshot, wordStart), true);
				
				// Keep within the virtual bounds
				if (deleteEnd <= selectionRange.EndOffset) {
					// If that left the end at or before the caret, the region is taken from the
					// other side, never below the caret so the length is not negative.
					deleteEnd = Math.Max(selectionRange.EndOffset, Helper.GetVisibleOffset(view, new TextSnapshotOffset(view.CurrentSnapshot, wordStart), false));
				}
				
				// Virtual fill is inserted where text is removed so text after the caret keeps its
				// column.
				view.SyntaxEditor.Document.ReplaceText(TextChangeTypes.Delete, selectionRange.EndOffset, deleteEnd - selectionRange.EndOffset, virtualCharacters, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
			}
		}

		#endregion

	}

}
