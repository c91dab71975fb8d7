using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Searching;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;
using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the requirements for an editable view of a <see cref="SyntaxEditor"/>.
	/// </summary>
	public interface IEditorView : ITextView, IEditorViewTextChangeActions {

		/// <summary>
		/// Occurs after the <see cref="HasFocus"/> property has changed.
		/// </summary>
		event EventHandler HasFocusChanged;

		/// <summary>
		/// Occurs after the <see cref="HighlightedResultSearchOptions"/> property has changed.
		/// </summary>
		event EventHandler HighlightedResultSearchOptionsChanged;

		/// <summary>
		/// Occurs after the selection of the view has changed.
		/// </summary>
		event EventHandler<EditorViewSelectionEventArgs> SelectionChanged;

		/// <summary>
		/// Makes the view the active view of the editor and gives it focus.
		/// </summary>
		void Activate();

		/// <summary>
		/// Gets the view line that contains the caret.
		/// </summary>
		IEditorViewLine CurrentViewLine { get; }

		/// <summary>
		/// Performs an edit action on the view, if the action can be performed, and records it in the macro being recorded.
		/// </summary>
		/// <param name="action">The <see cref="IEditAction"/> to perform.</param>
		void ExecuteEditAction(IEditAction action);

		/// <summary>
		/// Returns the offset of the start of the next word after the caret.
		/// </summary>
		/// <returns>The offset of the next word start.</returns>
		int FindNextWordStart();

		/// <summary>
		/// Returns the offset of the start of the word before the caret.
		/// </summary>
		/// <returns>The offset of the previous word start.</returns>
		int FindPreviousWordStart();

		/// <summary>
		/// Gets or sets the position displayed at the top of the view.
		/// </summary>
		TextPosition FirstVisiblePosition { get; set; }

		/// <summary>
		/// Gets or sets the horizontal scroll location, in pixels, of the left edge of the text area.
		/// </summary>
		int FirstVisibleX { get; set; }

		/// <summary>
		/// Returns the zero-based column of a position, with tabs expanded.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The column of the position.</returns>
		int GetCharacterColumn(TextPosition position);

		/// <summary>
		/// Returns the zero-based column of an offset, with tabs expanded.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The column of the offset.</returns>
		int GetCharacterColumn(int offset);

		/// <summary>
		/// Returns the bounds of the character at a position, in text area coordinates.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The <see cref="TextBounds"/> of the character; or <see cref="TextBounds.Empty"/> when its line is not laid out.</returns>
		TextBounds GetCharacterBounds(TextPosition position);

		/// <summary>
		/// Returns the text range of the word at the caret.
		/// </summary>
		/// <returns>The <see cref="TextRange"/> of the current word.</returns>
		TextRange GetCurrentWordTextRange();

		/// <summary>
		/// Returns a reader of the current snapshot, placed at the caret.
		/// </summary>
		/// <returns>An <see cref="ITextSnapshotReader"/>.</returns>
		ITextSnapshotReader GetReader();

		/// <summary>
		/// Returns the view line that contains an offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The <see cref="IEditorViewLine"/> that contains the offset.</returns>
		IEditorViewLine GetViewLine(int offset);

		/// <summary>
		/// Returns the view line that contains a position.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The <see cref="IEditorViewLine"/> that contains the position.</returns>
		IEditorViewLine GetViewLine(TextPosition position);

		/// <summary>
		/// Returns the view line a number of view lines away from another view line.
		/// </summary>
		/// <param name="viewLine">The view line to start from.</param>
		/// <param name="lineDelta">The number of view lines to move; negative moves up.</param>
		/// <returns>The <see cref="IEditorViewLine"/> that was found, or <c>null</c> when none lies there.</returns>
		IEditorViewLine GetViewLine(IEditorViewLine viewLine, int lineDelta);

		/// <summary>
		/// Returns the whitespace that fills the virtual space before a position past the end of its line.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <param name="allowTabs">Whether tabs may be used in the fill.</param>
		/// <returns>The fill string.</returns>
		string GetVirtualCharacterFillString(TextPosition position, bool allowTabs);

		/// <summary>
		/// Gets whether the view has the keyboard focus.
		/// </summary>
		bool HasFocus { get; }

		/// <summary>
		/// Gets or sets the search options whose results are highlighted in the view.
		/// </summary>
		ISearchOptions HighlightedResultSearchOptions { get; set; }

		/// <summary>
		/// Gets the IntelliPrompt features of the view.
		/// </summary>
		IEditorViewIntelliPrompt IntelliPrompt { get; }

		/// <summary>
		/// Gets whether the view is the active view of its editor.
		/// </summary>
		bool IsActive { get; }

		/// <summary>
		/// Gets or sets whether incremental search is active in the view.
		/// </summary>
		bool IsIncrementalSearchActive { get; set; }

		/// <summary>
		/// Returns whether a position lies in virtual space past the end of its line.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns><c>true</c> if the position is virtual; otherwise, <c>false</c>.</returns>
		bool IsVirtualCharacter(TextPosition position);

		/// <summary>
		/// Returns whether a line lies in virtual space past the end of the document.
		/// </summary>
		/// <param name="line">The line index.</param>
		/// <returns><c>true</c> if the line is virtual; otherwise, <c>false</c>.</returns>
		bool IsVirtualLine(int line);

		/// <summary>
		/// Returns whether the line of a position lies in virtual space past the end of the document.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns><c>true</c> if the line is virtual; otherwise, <c>false</c>.</returns>
		bool IsVirtualLine(TextPosition position);

		/// <summary>
		/// Gets the margins of the view.
		/// </summary>
		IEditorViewMarginCollection Margins { get; }

		/// <summary>
		/// Gets the position finder of the view.
		/// </summary>
		ITextPositionFinder PositionFinder { get; }

		/// <summary>
		/// Resumes the selection events suspended by <see cref="SuspendSelectionEvents"/>.
		/// </summary>
		/// <param name="raiseEventIfChanged">Whether to raise <see cref="SelectionChanged"/> when the selection changed while suspended.</param>
		void ResumeSelectionEvents(bool raiseEventIfChanged);

		/// <summary>
		/// Gets the scroller of the view.
		/// </summary>
		IEditorViewScroller Scroller { get; }

		/// <summary>
		/// Gets or sets whether the view scrolls the caret into view when the selection changes.
		/// </summary>
		bool ScrollToCaretOnSelectionChange { get; set; }

		/// <summary>
		/// Gets the searcher of the view.
		/// </summary>
		IEditorViewSearcher Searcher { get; }

		/// <summary>
		/// Gets or sets the selected text.
		/// </summary>
		string SelectedText { get; set; }

		/// <summary>
		/// Gets the selection of the view.
		/// </summary>
		IEditorViewSelection Selection { get; }

		/// <summary>
		/// Starts a mouse selection from a pointer press.
		/// </summary>
		/// <param name="e">The pointer event data.</param>
		void StartMouseSelection(PointerRoutedEventArgs e);

		/// <summary>
		/// Suspends the selection events until <see cref="ResumeSelectionEvents"/> is called.
		/// </summary>
		void SuspendSelectionEvents();

		/// <summary>
		/// Gets the bounds of the text area's viewport, in view coordinates.
		/// </summary>
		Windows.Foundation.Rect TextAreaViewportBounds { get; }

		/// <summary>
		/// Gets the text change actions of the view.
		/// </summary>
		IEditorViewTextChangeActions TextChangeActions { get; }

		/// <summary>
		/// Gets the view lines that are currently visible.
		/// </summary>
		new IEditorViewLineCollection VisibleViewLines { get; }

	}

}
