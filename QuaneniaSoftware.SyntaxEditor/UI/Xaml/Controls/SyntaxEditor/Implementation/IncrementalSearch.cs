using System;
using System.Text;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Searching;
using QuaneniaSoftware.Text.Searching.Implementation;
using Windows.System;
using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Runs the incremental search of a <see cref="SyntaxEditor"/>: while the active view's search is active, typed text is added to
	/// the text searched for instead of the document, Backspace removes the last character of it, and Esc or Enter ends the search.
	/// </summary>
	internal class IncrementalSearch : IEditorDocumentTextChangeEventSink {

		private SyntaxEditor syntaxEditor;

		/// <summary>
		/// Initializes a new instance of the <see cref="IncrementalSearch"/> class.
		/// </summary>
		/// <param name="syntaxEditor">The editor whose views are searched.</param>
		public IncrementalSearch(SyntaxEditor syntaxEditor) {
			if (syntaxEditor == null)
				throw new ArgumentNullException("syntaxEditor");

			this.syntaxEditor = syntaxEditor;
			syntaxEditor.PreviewKeyDown += this.OnSyntaxEditorPreviewKeyDown;
		}

		/// <summary>
		/// Gets whether an incremental search is active in the editor's active view.
		/// </summary>
		public bool IsActive {
			get {
				IEditorView view = this.syntaxEditor.ActiveView;
				return ((view != null) && (view.IsIncrementalSearchActive));
			}
		}

		/// <summary>
		/// Returns the find text with a change applied: typed text is appended and a backspace removes the last character.
		/// </summary>
		/// <param name="findText">The current find text.</param>
		/// <param name="change">The text change the user made.</param>
		/// <param name="newSnapshot">The snapshot the change would produce.</param>
		/// <returns>The new find text, or <see langword="null"/> if the change is not one the search takes.</returns>
		internal static string ApplyChange(string findText, ITextChange change, ITextSnapshot newSnapshot) {
			findText = findText ?? String.Empty;
			if ((change == null) || (change.Operations.Count == 0))
				return null;

			if (change.Type == TextChangeTypes.Backspace)
				return (findText.Length > 0 ? findText.Substring(0, findText.Length - 1) : findText);

			if (change.Type == TextChangeTypes.Typing) {
				StringBuilder text = new StringBuilder(findText);
				foreach (ITextChangeOperation operation in change.Operations)
					text.Append(newSnapshot.GetSubstring(operation.StartOffset, operation.InsertionEndOffset - operation.StartOffset));
				return text.ToString();
			}

			return null;
		}

		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {}

		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {
			IEditorView view = this.syntaxEditor.ActiveView;
			if ((e == null) || (view == null) || (!view.IsIncrementalSearchActive))
				return;

			ISearchOptions options = view.HighlightedResultSearchOptions;
			string findText = ApplyChange((options != null ? options.FindText : null), e.TextChange, e.NewSnapshot);
			if (findText == null) {
				// Any other change ends the search and goes ahead
				view.IsIncrementalSearchActive = false;
				return;
			}

			// The change goes to the find text instead of the document
			e.Cancel = true;
			ISearchOptions newOptions = (options != null ? (ISearchOptions)options.Clone() : new SearchOptions());
			newOptions.FindText = findText;
			newOptions.SearchUp = false;
			view.HighlightedResultSearchOptions = newOptions;

			// The search restarts from the start of the current match, so the match grows or shrinks in place
			TextRange selectionRange = view.Selection.TextRange.NormalizedTextRange;
			view.Selection.SelectRange(new TextRange(selectionRange.StartOffset));
			if (findText.Length > 0)
				view.Searcher.FindNextIncremental(options != null && options.SearchUp);
		}

		/// <summary>
		/// Ends the search when Esc or Enter is pressed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnSyntaxEditorPreviewKeyDown(object sender, KeyRoutedEventArgs e) {
			if ((e.Handled) || (!this.IsActive))
				return;

			if ((e.Key == VirtualKey.Escape) || (e.Key == VirtualKey.Enter)) {
				this.syntaxEditor.ActiveView.IsIncrementalSearchActive = false;
				e.Handled = true;
			}
		}

	}

}
