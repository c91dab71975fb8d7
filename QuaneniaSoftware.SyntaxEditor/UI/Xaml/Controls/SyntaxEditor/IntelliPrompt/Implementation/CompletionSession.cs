using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;
using Windows.System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Represents an IntelliPrompt completion session: a list of items matched against the text typed since it opened,
	/// one of which is committed into the document.
	/// </summary>
	public class CompletionSession : IntelliPromptSessionBase, ICompletionSession, IEditorDocumentTextChangeEventSink {

		private List<char> allowedCharacters = new List<char>();
		private IEnumerable<char> commitCharacters;
		private CompletionFilterCollection filters = new CompletionFilterCollection();
		private CompletionItemMatcherCollection itemMatchers = new CompletionItemMatcherCollection();
		private CompletionItemCollection items = new CompletionItemCollection();
		private IntelliPromptCompletionList list;
		private CompletionSelection selection;
		private ITextSnapshot snapshot;
		private int startOffset;
		private string typedText = String.Empty;

		/// <summary>
		/// Occurs after the <see cref="Selection"/> property has changed.
		/// </summary>
		public event EventHandler SelectionChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="CompletionSession"/> class, with the default matchers.
		/// </summary>
		public CompletionSession() {
			this.MatchOptions = CompletionMatchOptions.Default;
			this.itemMatchers.Add(new StartsWithCompletionItemMatcher());
			this.itemMatchers.Add(new AcronymCompletionItemMatcher());
			this.itemMatchers.Add(new StartsWithFragmentCompletionItemMatcher());
		}

		/// <summary>
		/// Gets the characters, besides letters and digits, that may be typed without closing the session.
		/// </summary>
		public ICollection<char> AllowedCharacters {
			get {
				return this.allowedCharacters;
			}
		}

		/// <summary>
		/// Gets or sets whether the session commits at once, without showing the list, when exactly one item matches.
		/// </summary>
		public bool CanCommitWithoutPopup { get; set; }

		/// <summary>
		/// Gets or sets whether items that do not match the typed text are hidden.
		/// </summary>
		public bool CanFilterUnmatchedItems { get; set; }

		/// <summary>
		/// Commits the selected item, replacing the typed text with it, and closes the session.
		/// </summary>
		/// <returns><c>true</c> if an item was committed; otherwise, <c>false</c>.</returns>
		public bool Commit() {
			return this.Commit(0);
		}

		/// <summary>
		/// Commits the selected item, replacing the typed text except its last <paramref name="keptCharacterCount"/> characters, and closes the session.
		/// </summary>
		/// <param name="keptCharacterCount">The number of characters at the end of the typed text that are kept, such as a commit character.</param>
		/// <returns><c>true</c> if an item was committed; otherwise, <c>false</c>.</returns>
		private bool Commit(int keptCharacterCount) {
			IEditorView view = this.View;
			if ((view == null) || (this.selection == null)) {
				this.Close(true);
				return false;
			}

			ICompletionItem item = this.selection.Item;
			string preText = item.AutoCompletePreText ?? item.Text ?? String.Empty;
			string postText = item.AutoCompletePostText ?? String.Empty;

			ITextSnapshot currentSnapshot = view.CurrentSnapshot;
			int start = this.TranslateStartOffset(currentSnapshot);
			int end = Math.Max(start, view.Selection.EndOffset - keptCharacterCount);

			this.Close(false);

			if (this.OnCommitting(view, item, new TextRange(start, end)))
				return true;

			ITextChange change = currentSnapshot.CreateTextChange(TextChangeTypes.AutoComplete, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
			change.ReplaceText(new TextRange(start, end), preText + postText);
			if (!change.Apply())
				return false;

			int caretOffset = start + preText.Length + keptCharacterCount;
			view.Selection.SelectRange(caretOffset, 0);
			return true;
		}

		/// <summary>
		/// Called when an item is committed, after the session closed and before the typed text is replaced by the item.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> the session was open in.</param>
		/// <param name="item">The <see cref="ICompletionItem"/> committed.</param>
		/// <param name="typedTextRange">The range of the typed text in the current snapshot.</param>
		/// <returns><c>true</c> if the commit was handled and the item must not be inserted; otherwise, <c>false</c>.</returns>
		protected virtual bool OnCommitting(IEditorView view, ICompletionItem item, TextRange typedTextRange) {
			return false;
		}

		/// <summary>
		/// Gets or sets the characters that commit the selected item when typed.
		/// </summary>
		public IEnumerable<char> CommitCharacters {
			get {
				return this.commitCharacters;
			}
			set {
				this.commitCharacters = value;
			}
		}

		/// <summary>
		/// Gets or sets an object that describes where the session was opened.
		/// </summary>
		public object Context { get; set; }

		/// <summary>
		/// Creates the completion list shown in the popup.
		/// </summary>
		/// <returns>The completion list.</returns>
		protected override UIElement CreatePopupContent() {
			this.list = new IntelliPromptCompletionList(this);
			if (this.selection != null)
				this.list.SelectItem(this.selection);
			return this.list;
		}

		/// <summary>
		/// Gets the filters that can hide items.
		/// </summary>
		public ICompletionFilterCollection Filters {
			get {
				return this.filters;
			}
		}

		/// <summary>
		/// Returns the offset the popup is placed under: the start of the typed text.
		/// </summary>
		/// <returns>The offset.</returns>
		protected override int GetPlacementOffset() {
			return this.TranslateStartOffset(this.View.CurrentSnapshot);
		}

		/// <summary>
		/// Gets the matchers, tried in order, that find the item matching the typed text.
		/// </summary>
		public ICompletionItemMatcherCollection ItemMatchers {
			get {
				return this.itemMatchers;
			}
		}

		/// <summary>
		/// Gets the items of the session.
		/// </summary>
		public ICompletionItemCollection Items {
			get {
				return this.items;
			}
		}

		/// <summary>
		/// Gets or sets the label of the session.
		/// </summary>
		public string Label { get; set; }

		/// <summary>
		/// Finds the item that matches the typed text, trying the matchers in order, and selects it.
		/// When no item matches, the selected item stays but is only partially selected.
		/// </summary>
		private void MatchTypedText() {
			CompletionSelection newSelection = null;
			if (this.typedText.Length > 0) {
				foreach (ICompletionItemMatcher matcher in this.itemMatchers) {
					newSelection = matcher.Match(this, this.items, this.typedText, false);
					if (newSelection != null)
						break;
				}
			}

			if ((newSelection == null) && (this.selection != null))
				newSelection = new CompletionSelection(this.selection.Item, CompletionSelectionState.Partial);
			if ((newSelection == null) && (this.items.Count > 0))
				newSelection = new CompletionSelection(this.items[0], CompletionSelectionState.Partial);

			this.Selection = newSelection;
		}

		/// <summary>
		/// Gets or sets how typed text is matched against items.
		/// </summary>
		public CompletionMatchOptions MatchOptions { get; set; }

		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
			IEditorView view = this.View;
			if ((!this.IsOpen) || (view == null) || (e == null))
				return;

			ITextSnapshot currentSnapshot = e.NewSnapshot ?? view.CurrentSnapshot;
			int start = this.TranslateStartOffset(currentSnapshot);
			this.snapshot = currentSnapshot;
			this.startOffset = start;

			int caretOffset = view.Selection.EndOffset;
			if (caretOffset < start) {
				this.Close(true);
				return;
			}

			// A typed character that cannot be part of an item commits the selection (if fully selected) or closes the session
			string typed = e.TypedText;
			if ((typed != null) && (typed.Length == 1) && (!this.IsWordCharacter(typed[0]))) {
				if ((this.commitCharacters != null) && (this.commitCharacters.Contains(typed[0])) && (this.selection != null) && (this.selection.State == CompletionSelectionState.Full))
					this.Commit(1);
				else
					this.Close(true);
				return;
			}

			this.UpdateTypedText(currentSnapshot.GetSubstring(new TextRange(start, caretOffset)));
		}

		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {}

		/// <summary>
		/// Returns whether a character may be typed as part of an item without closing the session.
		/// </summary>
		/// <param name="c">The character.</param>
		/// <returns><c>true</c> if the character is a letter, a digit, an underscore or an allowed character; otherwise, <c>false</c>.</returns>
		private bool IsWordCharacter(char c) {
			return (Char.IsLetterOrDigit(c) || (c == '_') || (this.allowedCharacters.Contains(c)));
		}

		/// <summary>
		/// Releases the key handling and the list when the session closes.
		/// </summary>
		/// <param name="view">The view the session was open in.</param>
		/// <param name="cancelled">Whether the session is cancelled.</param>
		protected override void OnClosing(IEditorView view, bool cancelled) {
			if (view != null)
				view.SelectionChanged -= this.OnViewSelectionChanged;
			if ((view != null) && (view.SyntaxEditor != null))
				view.SyntaxEditor.PreviewKeyDown -= this.OnSyntaxEditorPreviewKeyDown;
			this.UnregisterService<IEditorDocumentTextChangeEventSink>();
			this.list = null;
		}

		/// <summary>
		/// Handles the keys that act on an open session before the editor's key bindings see them.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnSyntaxEditorPreviewKeyDown(object sender, KeyRoutedEventArgs e) {
			if ((!this.IsOpen) || (e.Handled))
				return;

			switch (e.Key) {
				case VirtualKey.Enter:
				case VirtualKey.Tab:
					e.Handled = this.Commit();
					break;
				case VirtualKey.Escape:
					this.Close(true);
					e.Handled = true;
					break;
				case VirtualKey.Up:
					e.Handled = this.SelectRelative(-1);
					break;
				case VirtualKey.Down:
					e.Handled = this.SelectRelative(1);
					break;
			}
		}

		/// <summary>
		/// Closes the session when the caret leaves the typed text: before its start, or beyond a character that cannot be part of an item.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnViewSelectionChanged(object sender, EditorViewSelectionEventArgs e) {
			IEditorView view = this.View;
			if ((!this.IsOpen) || (view == null))
				return;

			ITextSnapshot currentSnapshot = view.CurrentSnapshot;
			int start = this.TranslateStartOffset(currentSnapshot);
			int caretOffset = view.Selection.EndOffset;
			if (caretOffset < start) {
				this.Close(true);
				return;
			}
			// The character just before the caret is left to the text change, which may commit with it
			string text = currentSnapshot.GetSubstring(new TextRange(start, Math.Min(caretOffset, currentSnapshot.Length)));
			for (int index = 0; index < text.Length - 1; index++) {
				if (!this.IsWordCharacter(text[index])) {
					this.Close(true);
					return;
				}
			}
		}

		/// <summary>
		/// Opens the session in a view, over the text from the start of the word at the caret up to the caret.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to open in.</param>
		public void Open(IEditorView view) {
			if (view == null)
				throw new ArgumentNullException("view");

			int caretOffset = view.Selection.EndOffset;
			ITextSnapshotReader reader = view.CurrentSnapshot.GetReader(caretOffset);
			int start = caretOffset;
			while (!reader.IsAtSnapshotStart) {
				char c = reader.ReadCharacterReverse();
				if (!this.IsWordCharacter(c))
					break;
				start = reader.Offset;
			}

			this.Open(view, new TextRange(start, caretOffset));
		}

		/// <summary>
		/// Opens the session in a view, over the specified text range.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to open in.</param>
		/// <param name="textRange">The range of typed text the items are matched against and that a commit replaces.</param>
		public void Open(IEditorView view, TextRange textRange) {
			if (view == null)
				throw new ArgumentNullException("view");

			ITextSnapshot currentSnapshot = view.CurrentSnapshot;
			TextRange range = textRange.NormalizedTextRange;
			this.snapshot = currentSnapshot;
			this.startOffset = range.StartOffset;
			this.selection = null;
			this.UpdateTypedText(currentSnapshot.GetSubstring(range));

			this.OpenCore(view, null);
			if (!this.IsOpen)
				return;

			// A single full match commits at once when allowed
			if ((this.CanCommitWithoutPopup) && (this.selection != null) && (this.selection.State == CompletionSelectionState.Full) && (this.IsUniqueMatch())) {
				this.Commit();
				return;
			}

			this.RegisterService<IEditorDocumentTextChangeEventSink>(this);
			view.SelectionChanged += this.OnViewSelectionChanged;
			if (view.SyntaxEditor != null)
				view.SyntaxEditor.PreviewKeyDown += this.OnSyntaxEditorPreviewKeyDown;
		}

		/// <summary>
		/// Returns whether exactly one item matches the typed text.
		/// </summary>
		/// <returns><c>true</c> if exactly one item matches; otherwise, <c>false</c>.</returns>
		private bool IsUniqueMatch() {
			foreach (ICompletionItemMatcher matcher in this.itemMatchers) {
				CompletionSelection match = matcher.Match(this, this.items, this.typedText, true);
				if (match != null)
					return (match.State == CompletionSelectionState.Full);
			}
			return false;
		}

		/// <summary>
		/// Gets whether the items must be filtered again each time the typed text changes, which is when unmatched items are hidden.
		/// </summary>
		public bool RequiresFilterOnTextChange {
			get {
				return this.CanFilterUnmatchedItems;
			}
		}

		/// <summary>
		/// Moves the selection by a number of items and selects the item fully.
		/// </summary>
		/// <param name="delta">The number of items to move; negative moves up.</param>
		/// <returns><c>true</c> if there is an item to select; otherwise, <c>false</c>.</returns>
		private bool SelectRelative(int delta) {
			if (this.items.Count == 0)
				return false;

			int index = (this.selection != null ? this.items.IndexOf(this.selection.Item) : -1);
			index = Math.Max(0, Math.Min(this.items.Count - 1, index + delta));
			this.Selection = new CompletionSelection(this.items[index], CompletionSelectionState.Full);
			return true;
		}

		/// <summary>
		/// Gets or sets the selected item.
		/// </summary>
		public CompletionSelection Selection {
			get {
				return this.selection;
			}
			set {
				if (Object.Equals(this.selection, value))
					return;

				this.selection = value;
				if ((this.list != null) && (value != null))
					this.list.SelectItem(value);

				var handler = this.SelectionChanged;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets the type of the session.
		/// </summary>
		public override IIntelliPromptSessionType SessionType {
			get {
				return IntelliPromptSessionTypes.Completion;
			}
		}

		/// <summary>
		/// Sorts the items by their text.
		/// </summary>
		public void SortItems() {
			ICompletionItem[] sortedItems = this.items.ToArray();
			Array.Sort(sortedItems, new CompletionItemSortComparer(this));
			this.items.Clear();
			foreach (ICompletionItem item in sortedItems)
				this.items.Add(item);
		}

		/// <summary>
		/// Returns the start offset of the typed text in the specified snapshot.
		/// </summary>
		/// <param name="targetSnapshot">The snapshot.</param>
		/// <returns>The start offset.</returns>
		private int TranslateStartOffset(ITextSnapshot targetSnapshot) {
			if ((this.snapshot == null) || (targetSnapshot == null) || (this.snapshot == targetSnapshot))
				return this.startOffset;
			return new TextSnapshotRange(this.snapshot, new TextRange(this.startOffset)).TranslateTo(targetSnapshot).StartOffset;
		}

		/// <summary>
		/// Gets the text typed since the session opened, which the items are matched against.
		/// </summary>
		public string TypedText {
			get {
				return this.typedText;
			}
		}

		/// <summary>
		/// Sets the typed text, selects the item that matches it, and filters the list.
		/// </summary>
		/// <param name="text">The typed text.</param>
		internal void UpdateTypedText(string text) {
			this.typedText = text ?? String.Empty;
			this.MatchTypedText();
			if (this.list != null)
				this.list.ApplyFilters();
		}

	}

}
