using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Analysis;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {
	/// <summary>
	/// Manages the history of code block expansions and contractions with respect to selections.
	/// </summary>
	internal class CodeBlockSelectionManager {

		/// <summary>
		/// Null whenever there is no history; it is created on the first push. It holds the ranges
		/// from before each expansion, so Contract returns them newest first.
		/// </summary>
		private Stack<TextSnapshotRange> history;

		/// <summary>
		/// Returns a <see cref="TextSnapshotRange"/> of the containing code block snapshot range, if any.
		/// </summary>
		/// <param name="snapshotRange">A <see cref="TextSnapshotRange"/> to find a block for.</param>
		/// <returns>A <see cref="TextSnapshotRange"/> of the containing code block snapshot range, if any.</returns>
		private static TextSnapshotRange GetContainingCodeBlockSnapshotRange(TextSnapshotRange snapshotRange) {
			// A deleted input, a non-code document, no language, or no block finder all yield
			// Deleted, which means "no containing block".
			if (!snapshotRange.IsDeleted) {
				ICodeDocument codeDocument = snapshotRange.Snapshot.Document as ICodeDocument;
				if ((codeDocument != null) && (codeDocument.Language != null)) {
					ICodeBlockFinder codeBlockFinder = codeDocument.Language.GetCodeBlockFinder();
					if (codeBlockFinder != null)
						return codeBlockFinder.FindContaining(snapshotRange);
				}
			}

			return TextSnapshotRange.Deleted;
		}

		/// <summary>
		/// Pops an item off the history stack.
		/// </summary>
		/// <returns>The <see cref="TextSnapshotRange"/> at the top of the stack; if the stack is empty, returns a deleted snapshot range.</returns>
		private TextSnapshotRange PopHistoryItem() {
			if (this.history != null) {
				// Safe to Pop: an emptied stack is replaced with null right away, so a non-null
				// history is never empty.
				TextSnapshotRange result = this.history.Pop();
				if (this.history.Count == 0)
					this.ClearHistory();
				return result;
			}

			return TextSnapshotRange.Deleted;
		}

		/// <summary>
		/// Pushes a history item onto the stack.
		/// </summary>
		/// <param name="snapshotRange">The <see cref="TextSnapshotRange"/> to push onto the history stack.</param>
		private void PushHistoryItem(TextSnapshotRange snapshotRange) {
			if (this.history == null)
				this.history = new Stack<TextSnapshotRange>();
			this.history.Push(snapshotRange);
		}

		/// <summary>
		/// Clears the underlying history.
		/// </summary>
		public void ClearHistory() {
			this.history = null;
		}

		/// <summary>
		/// Attempts to contract the current history item.
		/// </summary>
		/// <returns>The <see cref="TextSnapshotRange"/> containing the most recent history item; if there is no history, returns a deleted snapshot range.</returns>
		public TextSnapshotRange Contract() {
			// Returns Deleted when there is no history.
			return this.PopHistoryItem();
		}

		/// <summary>
		/// Attempts to expand the current selection.
		/// </summary>
		/// <param name="snapshotRange">A <see cref="TextSnapshotRange"/> identifying the range to expand and relative to which the history should take the new expansion into account.</param>
		public TextSnapshotRange Expand(TextSnapshotRange snapshotRange) {
			// History is pushed only after a containing block is found, so a failed expansion
			// leaves Contract unaffected.
			TextSnapshotRange result = GetContainingCodeBlockSnapshotRange(snapshotRange);
			if (result.IsDeleted)
				return result;

			// The original range is pushed, not the result, so Contract restores the selection
			// from before this expansion.
			this.PushHistoryItem(snapshotRange);
			return result;
		}

	}
}
