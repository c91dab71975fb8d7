using System;
using System.Collections.Generic;
using QuaneniaSoftware.Products.SyntaxEditor;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Represents a session in which the user chooses a code snippet: the folders chosen so far show in a selector,
	/// and a completion list offers the child folders and snippets of the current folder.
	/// </summary>
	public class CodeSnippetSelectionSession : IntelliPromptSessionBase, ICodeSnippetSelectionSession {

		private ChoiceCompletionSession choiceSession;
		private Stack<ICodeSnippetFolder> folders = new Stack<ICodeSnippetFolder>();
		private IntelliPromptCodeSnippetSelector selector;

		/// <summary>
		/// Initializes a new instance of the <see cref="CodeSnippetSelectionSession"/> class.
		/// </summary>
		/// <param name="rootFolder">The folder the choice starts from.</param>
		/// <param name="snippetTypes">The types of snippet offered.</param>
		public CodeSnippetSelectionSession(ICodeSnippetFolder rootFolder, CodeSnippetTypes snippetTypes) {
			if (rootFolder == null)
				throw new ArgumentNullException("rootFolder");

			this.RootFolder = rootFolder;
			this.SnippetTypes = snippetTypes;
			this.Label = SR.GetString((snippetTypes & CodeSnippetTypes.SurroundsWith) == CodeSnippetTypes.SurroundsWith ? SRName.UIIntelliPromptCodeSnippetSelectorSurroundWithText : SRName.UIIntelliPromptCodeSnippetSelectorInsertSnippetText);
		}

		/// <summary>
		/// Creates the selector shown in the popup.
		/// </summary>
		/// <returns>The selector.</returns>
		protected override UIElement CreatePopupContent() {
			this.selector = new IntelliPromptCodeSnippetSelector(this);
			return this.selector;
		}

		/// <summary>
		/// Gets the folder whose content is offered.
		/// </summary>
		public ICodeSnippetFolder CurrentFolder {
			get {
				return this.folders.Peek();
			}
		}

		/// <summary>
		/// Returns the completion items for the content of a folder that can be offered: its folders that hold such snippets, then its snippets of the session's types.
		/// </summary>
		/// <param name="folder">The folder.</param>
		/// <returns>The completion items; each item's tag is the folder or snippet it stands for.</returns>
		internal IList<ICompletionItem> GetItems(ICodeSnippetFolder folder) {
			List<ICompletionItem> items = new List<ICompletionItem>();
			foreach (ICodeSnippetFolder childFolder in folder.Folders) {
				if (this.HasSnippets(childFolder))
					items.Add(new CompletionItem(childFolder.Name, new CommonImageSourceProvider(CommonImage.FolderClosed), null, null, null, childFolder));
			}
			foreach (ICodeSnippetMetadata item in folder.Items) {
				if (this.IsOffered(item))
					items.Add(new CompletionItem(item.Title, new CommonImageSourceProvider(CommonImage.CodeSnippet), new PlainTextContentProvider(item.Description), null, null, item));
			}
			return items;
		}

		/// <summary>
		/// Returns whether a folder tree holds a snippet that can be offered.
		/// </summary>
		/// <param name="folder">The folder.</param>
		/// <returns><c>true</c> if the folder holds such a snippet; otherwise, <c>false</c>.</returns>
		private bool HasSnippets(ICodeSnippetFolder folder) {
			foreach (ICodeSnippetMetadata item in folder.Items) {
				if (this.IsOffered(item))
					return true;
			}
			foreach (ICodeSnippetFolder childFolder in folder.Folders) {
				if (this.HasSnippets(childFolder))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Returns whether a snippet is of one of the session's types; snippets of no declared type are offered for insertion.
		/// </summary>
		/// <param name="item">The snippet.</param>
		/// <returns><c>true</c> if the snippet is offered; otherwise, <c>false</c>.</returns>
		private bool IsOffered(ICodeSnippetMetadata item) {
			ICodeSnippet snippet = item as ICodeSnippet;
			if (snippet == null)
				return false;
			if (snippet.SnippetTypes == CodeSnippetTypes.None)
				return ((this.SnippetTypes & CodeSnippetTypes.Expansion) == CodeSnippetTypes.Expansion);
			return ((snippet.SnippetTypes & this.SnippetTypes) != CodeSnippetTypes.None);
		}

		/// <summary>
		/// Gets the label shown before the chosen folders.
		/// </summary>
		public string Label { get; private set; }

		/// <summary>
		/// Called when the session is closing: closes the completion list of the current folder.
		/// </summary>
		/// <param name="view">The view the session was open in.</param>
		/// <param name="cancelled">Whether the session is cancelled.</param>
		protected override void OnClosing(IEditorView view, bool cancelled) {
			ChoiceCompletionSession session = this.choiceSession;
			this.choiceSession = null;
			if ((session != null) && (session.IsOpen))
				session.Close(cancelled);
			this.selector = null;
		}

		/// <summary>
		/// Called when an item of the current folder was committed: a folder is entered, a snippet is inserted in place of the typed text.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="item">The committed item.</param>
		/// <param name="typedTextRange">The range of the typed text.</param>
		private void OnItemCommitted(IEditorView view, ICompletionItem item, TextRange typedTextRange) {
			this.choiceSession = null;

			// The filter text typed in the document is removed
			if (typedTextRange.Length > 0) {
				ITextChange textChange = view.CurrentSnapshot.CreateTextChange(TextChangeTypes.Delete, null);
				textChange.DeleteText(typedTextRange);
				textChange.Apply();
			}

			ICodeSnippetFolder folder = item.Tag as ICodeSnippetFolder;
			if (folder != null) {
				this.folders.Push(folder);
				if (this.selector != null)
					this.selector.PushLevel(folder);
				this.OpenChoice(view);
				return;
			}

			ICodeSnippet snippet = item.Tag as ICodeSnippet;
			this.Close(false);
			if (snippet != null)
				new CodeSnippetTemplateSession(snippet).Open(view);
		}

		/// <summary>
		/// Opens the session in a view, offering the content of the root folder.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to open in.</param>
		public void Open(IEditorView view) {
			this.folders.Clear();
			this.folders.Push(this.RootFolder);
			this.OpenCore(view, null);
			if (this.IsOpen)
				this.OpenChoice(view);
		}

		/// <summary>
		/// Opens the completion list of the current folder; the session closes when it is cancelled.
		/// </summary>
		/// <param name="view">The view.</param>
		private void OpenChoice(IEditorView view) {
			ChoiceCompletionSession session = new ChoiceCompletionSession(this);
			foreach (ICompletionItem item in this.GetItems(this.CurrentFolder))
				session.Items.Add(item);
			this.choiceSession = session;
			session.Open(view, new TextRange(view.Selection.EndOffset));
		}

		/// <summary>
		/// Goes back to the parent of the current folder.
		/// </summary>
		public void PopFolder() {
			if (this.folders.Count <= 1)
				return;

			this.folders.Pop();
			if (this.selector != null)
				this.selector.PopLevel();

			IEditorView view = this.View;
			if (view != null) {
				ChoiceCompletionSession session = this.choiceSession;
				this.choiceSession = null;
				if (session != null)
					session.Close(true);
				this.OpenChoice(view);
			}
		}

		/// <summary>
		/// Gets the folder the choice starts from.
		/// </summary>
		public ICodeSnippetFolder RootFolder { get; private set; }

		/// <summary>
		/// Gets the type of the session.
		/// </summary>
		public override IIntelliPromptSessionType SessionType {
			get {
				return IntelliPromptSessionTypes.CodeSnippetSelection;
			}
		}

		/// <summary>
		/// Gets the types of snippet offered.
		/// </summary>
		public CodeSnippetTypes SnippetTypes { get; private set; }

		/// <summary>
		/// Represents the completion list of a folder's content, whose commit is handled by the selection session instead of inserting text.
		/// </summary>
		private class ChoiceCompletionSession : CompletionSession {

			private CodeSnippetSelectionSession owner;

			/// <summary>
			/// Initializes a new instance of the <see cref="ChoiceCompletionSession"/> class.
			/// </summary>
			/// <param name="owner">The selection session.</param>
			public ChoiceCompletionSession(CodeSnippetSelectionSession owner) {
				this.owner = owner;
				this.CanFilterUnmatchedItems = true;
			}

			/// <summary>
			/// Ends the choice when the list is cancelled rather than an item committed.
			/// </summary>
			/// <param name="view">The view.</param>
			/// <param name="cancelled">Whether the list is cancelled.</param>
			protected override void OnClosing(IEditorView view, bool cancelled) {
				base.OnClosing(view, cancelled);
				if ((cancelled) && (this.owner.choiceSession == this) && (this.owner.IsOpen))
					this.owner.Close(true);
			}

			/// <summary>
			/// Hands the committed item to the selection session.
			/// </summary>
			/// <param name="view">The view.</param>
			/// <param name="item">The committed item.</param>
			/// <param name="typedTextRange">The range of the typed text.</param>
			/// <returns>Always <c>true</c>.</returns>
			protected override bool OnCommitting(IEditorView view, ICompletionItem item, TextRange typedTextRange) {
				this.owner.OnItemCommitted(view, item, typedTextRange);
				return true;
			}

		}

	}

}
