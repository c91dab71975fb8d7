using System;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.Text.Utility;
using Range = QuaneniaSoftware.Text.Utility.Range;


namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {
	/// <summary>
	/// Represents a backspace action.
	/// </summary>
	public class BackspaceAction : EditActionBase {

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

			// Only the document's read-only flag is checked; selection state does not affect
			// availability.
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
				// In a block selection, a line whose slice is empty would delete nothing, so the
				// slice widens one character left; at column 0 it stays empty.
				options.BlockEditRangeAdjustFunc = (viewLine, characterRange) => {
					if ((characterRange.Length == 0) && (characterRange.Min > 0))
						characterRange = new Range(characterRange.Min - 1, characterRange.Max);
					return characterRange;
					};

				view.DeleteSelectedText(TextChangeTypes.Delete, options);
			}

				// Non-zero length selection
			else if (!view.Selection.IsZeroLength) {
				// A selection with zero text length but not zero length is a virtual-space
				// selection; it collapses to its first position and no text is removed.
				view.Selection.StartPosition = view.Selection.FirstPosition;
			}

			// At the start of the snapshot
			else if (selectionRange.EndOffset == 0) {
				// Do nothing
			}

			// Normal
			else {
				// Get any virtual characters
				string virtualCharacters = view.GetVirtualCharacterFillString(view.Selection.EndPosition, true);

				// If there are virtual characters, simply remove a potential tab/column width
				if (!string.IsNullOrEmpty(virtualCharacters)) {
					// Caret in virtual space only moves left: a tab width when the fill ends in a
					// tab, else one column, never below column 0.
					view.Selection.StartPosition = new QuaneniaSoftware.Text.TextPosition(view.Selection.EndPosition.Line, Math.Max(0, view.Selection.EndPosition.Character - (virtualCharacters.EndsWith("\t", StringComparison.OrdinalIgnoreCase) ? view.SyntaxEditor.Document.TabSize : 1)));
				}
				else {
					// Find the location of the previous offset, skipping over invisible or collapsed regions
					int initialTextLength = Math.Max(1, selectionRange.EndOffset - Helper.GetVisibleOffset(view, new TextSnapshotOffset(view.CurrentSnapshot, selectionRange.EndOffset - 1), true));

					// Handle removal differently if AutoConvertTabsToSpaces is set
					if ((initialTextLength == 1) && (view.SyntaxEditor.Document.AutoConvertTabsToSpaces) && (selectionRange.EndOffset <= view.CurrentViewLine.FirstNonWhitespaceOffset))
						initialTextLength += view.CurrentViewLine.GetCharacterColumn(selectionRange.EndOffset - initialTextLength) % view.SyntaxEditor.Document.TabSize;

					// Check for low surrogate
					if ((selectionRange.EndOffset - initialTextLength > 0) && (CompatibilityHelper.IsLowSurrogate(view.CurrentSnapshot[selectionRange.EndOffset - initialTextLength])))
						initialTextLength++;

					// Delete the text
					view.SyntaxEditor.Document.DeleteText(TextChangeTypes.Backspace, selectionRange.EndOffset - initialTextLength, initialTextLength, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
				}
			}
		}

		#endregion

	}
}
