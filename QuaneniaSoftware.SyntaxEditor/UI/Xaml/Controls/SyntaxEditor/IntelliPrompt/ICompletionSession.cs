using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the requirements for an IntelliPrompt completion session: a list of items matched against the text typed since it opened.
	/// </summary>
	public interface ICompletionSession : IIntelliPromptSession {

		/// <summary>
		/// Occurs after the <see cref="Selection"/> property has changed.
		/// </summary>
		event EventHandler SelectionChanged;

		/// <summary>
		/// Gets the characters, besides letters and digits, that may be typed without closing the session.
		/// </summary>
		/// <value>The allowed characters.</value>
		ICollection<char> AllowedCharacters { get; }

		/// <summary>
		/// Gets or sets whether the session commits at once, without showing the list, when exactly one item matches.
		/// </summary>
		bool CanCommitWithoutPopup { get; set; }

		/// <summary>
		/// Gets or sets whether items that do not match the typed text are hidden.
		/// </summary>
		bool CanFilterUnmatchedItems { get; set; }

		/// <summary>
		/// Commits the selected item, replacing the typed text with it, and closes the session.
		/// </summary>
		/// <returns><c>true</c> if an item was committed; otherwise, <c>false</c>.</returns>
		bool Commit();

		/// <summary>
		/// Gets or sets the characters that commit the selected item when typed.
		/// </summary>
		IEnumerable<char> CommitCharacters { get; set; }

		/// <summary>
		/// Gets or sets an object that describes where the session was opened.
		/// </summary>
		object Context { get; set; }

		/// <summary>
		/// Gets the filters that can hide items.
		/// </summary>
		ICompletionFilterCollection Filters { get; }

		/// <summary>
		/// Gets the matchers, tried in order, that find the item matching the typed text.
		/// </summary>
		ICompletionItemMatcherCollection ItemMatchers { get; }

		/// <summary>
		/// Gets the items of the session.
		/// </summary>
		ICompletionItemCollection Items { get; }

		/// <summary>
		/// Gets or sets the label of the session.
		/// </summary>
		string Label { get; set; }

		/// <summary>
		/// Gets or sets how typed text is matched against items.
		/// </summary>
		CompletionMatchOptions MatchOptions { get; set; }

		/// <summary>
		/// Opens the session in a view, over the text from the start of the word at the caret up to the caret.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to open in.</param>
		void Open(IEditorView view);

		/// <summary>
		/// Opens the session in a view, over the specified text range.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to open in.</param>
		/// <param name="textRange">The range of typed text the items are matched against and that a commit replaces.</param>
		void Open(IEditorView view, TextRange textRange);

		/// <summary>
		/// Gets whether the items must be filtered again each time the typed text changes.
		/// </summary>
		bool RequiresFilterOnTextChange { get; }

		/// <summary>
		/// Gets or sets the selected item.
		/// </summary>
		CompletionSelection Selection { get; set; }

		/// <summary>
		/// Sorts the items by their text.
		/// </summary>
		void SortItems();

		/// <summary>
		/// Gets the text typed since the session opened, which the items are matched against.
		/// </summary>
		string TypedText { get; }

	}

}
