using System;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.Text.Utility;
using Range = QuaneniaSoftware.Text.Utility.Range;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {
	
	/// <summary>
	/// Represents a delete action.
	/// </summary>
	public class DeleteAction : EditActionBase {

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

			// Get the selection range
			TextRange selectionRange = view.Selection.TextRange.NormalizedTextRange;
			
			// There is text selected
			if (selectionRange.Length != 0) {
				return !view.SyntaxEditor.Document.IsReadOnly;
			}
			// Non-zero length selection
			else if (!view.Selection.IsZeroLength) {
				// A virtual-space selection can always collapse, even in a read-only document.
				return true;
			}
			// At the end of the snapshot
			else if (selectionRange.EndOffset >= view.CurrentSnapshot.Length) {
				// At the end of the text there is nothing to delete forward.
				return false;
			}
			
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
			TextRange selectionRange = view.Selection.TextRange.NormalizedTextRange;
			
			// There is text selected
			if (selectionRange.Length != 0) {
				EditorViewTextChangeOptions options = new EditorViewTextChangeOptions(view) { CheckReadOnly = true };
				// An empty block-selection slice widens one character right so the line still
				// loses a character.
				options.BlockEditRangeAdjustFunc = (viewLine, characterRange) => {
					if (characterRange.Length == 0)
						characterRange = new Range(characterRange.Min, characterRange.Max + 1);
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

				// Find the location of the next offset, skipping over invisible or collapsed regions
				int deleteLength = 1;
				// Without virtual fill, the length reaches the next visible offset so a hidden
				// region is deleted whole.
				if (string.IsNullOrEmpty(virtualCharacters))
					deleteLength = Math.Max(1, Helper.GetVisibleOffset(view, new TextSnapshotOffset(view.CurrentSnapshot, selectionRange.EndOffset), false) - selectionRange.EndOffset);

				// Check for high surrogate
				if ((selectionRange.EndOffset + deleteLength < view.CurrentSnapshot.Length) && CompatibilityHelper.IsLowSurrogate(view.CurrentSnapshot[selectionRange.EndOffset + deleteLength]))
					deleteLength++;

				// Replace the text
				view.SyntaxEditor.Document.ReplaceText(TextChangeTypes.Delete, selectionRange.EndOffset, deleteLength, virtualCharacters, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
			}
		}

		#endregion

	}
}
