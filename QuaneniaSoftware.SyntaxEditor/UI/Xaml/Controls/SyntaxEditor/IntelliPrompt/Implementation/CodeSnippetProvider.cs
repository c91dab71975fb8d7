using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Provides the code snippets of a language: the user chooses one in a selection session, and it is inserted with its fields to fill in.
	/// </summary>
	public class CodeSnippetProvider : ICodeSnippetProvider {

		/// <summary>
		/// Initializes a new instance of the <see cref="CodeSnippetProvider"/> class.
		/// </summary>
		/// <param name="codeLanguage">The language of the snippets, as named in their code, such as <c>C#</c>.</param>
		public CodeSnippetProvider(string codeLanguage) {
			this.CodeLanguage = codeLanguage;
			this.RootFolder = new CodeSnippetFolder(null);
		}

		/// <summary>
		/// Gets the language of the snippets.
		/// </summary>
		public string CodeLanguage { get; private set; }

		/// <summary>
		/// Returns the range of the word before an offset, which may be the shortcut of a snippet.
		/// </summary>
		/// <param name="snapshotOffset">The offset, usually the caret.</param>
		/// <returns>The range of the possible shortcut, which is empty when no word ends at the offset.</returns>
		protected virtual TextSnapshotRange GetPossibleShortcutSnapshotRange(TextSnapshotOffset snapshotOffset) {
			ITextSnapshot snapshot = snapshotOffset.Snapshot;
			int endOffset = snapshotOffset.Offset;
			ITextSnapshotReader reader = snapshot.GetReader(endOffset);
			int startOffset = endOffset;
			while (!reader.IsAtSnapshotStart) {
				char c = reader.ReadCharacterReverse();
				if ((!Char.IsLetterOrDigit(c)) && (c != '_'))
					break;
				startOffset = reader.Offset;
			}
			return new TextSnapshotRange(snapshot, startOffset, endOffset);
		}

		/// <summary>
		/// Returns the snippet whose shortcut is the word before the caret, if any.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to examine.</param>
		/// <param name="shortcutSnapshotRange">Returns the range of the shortcut.</param>
		/// <returns>The <see cref="ICodeSnippet"/>, or <see langword="null"/> if none has that shortcut.</returns>
		public ICodeSnippet FindShortcutSnippet(IEditorView view, out TextSnapshotRange shortcutSnapshotRange) {
			if (view == null)
				throw new ArgumentNullException("view");

			shortcutSnapshotRange = this.GetPossibleShortcutSnapshotRange(new TextSnapshotOffset(view.CurrentSnapshot, view.Selection.EndOffset));
			if (shortcutSnapshotRange.IsZeroLength)
				return null;

			string shortcut = shortcutSnapshotRange.Text.Trim();
			return FindSnippet(this.RootFolder, s => String.Equals(s.Shortcut, shortcut, StringComparison.Ordinal));
		}

		/// <summary>
		/// Returns the first snippet of a folder tree that passes a test.
		/// </summary>
		/// <param name="folder">The folder to search.</param>
		/// <param name="predicate">The test.</param>
		/// <returns>The <see cref="ICodeSnippet"/>, or <see langword="null"/> if none passes.</returns>
		private static ICodeSnippet FindSnippet(ICodeSnippetFolder folder, Func<ICodeSnippet, bool> predicate) {
			if (folder == null)
				return null;
			foreach (ICodeSnippetMetadata item in folder.Items) {
				ICodeSnippet snippet = item as ICodeSnippet;
				if ((snippet != null) && (predicate(snippet)))
					return snippet;
			}
			foreach (ICodeSnippetFolder childFolder in folder.Folders) {
				ICodeSnippet snippet = FindSnippet(childFolder, predicate);
				if (snippet != null)
					return snippet;
			}
			return null;
		}

		/// <summary>
		/// Opens a session in which the user chooses a snippet of the specified types to insert.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to open the session in.</param>
		/// <param name="snippetTypes">The types of snippet to offer.</param>
		/// <returns><c>true</c> if a session was opened; otherwise, <c>false</c>.</returns>
		public bool RequestSelectionSession(IEditorView view, CodeSnippetTypes snippetTypes) {
			if (view == null)
				throw new ArgumentNullException("view");
			if (this.RootFolder == null)
				return false;

			CodeSnippetSelectionSession session = new CodeSnippetSelectionSession(this.RootFolder, snippetTypes);
			session.Open(view);
			return session.IsOpen;
		}

		/// <summary>
		/// Gets or sets the folder that holds all the snippets.
		/// </summary>
		public ICodeSnippetFolder RootFolder { get; set; }

	}

}
