using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Products.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the commands through which the edit actions of a <see cref="SyntaxEditor"/> are reached.
	/// </summary>
	/// <remarks>
	/// Each command wraps one edit action; its parameter is the <see cref="IEditorView"/> (or the <see cref="SyntaxEditor"/>, whose active view is used) to act on.
	/// </remarks>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public static class EditorCommands {
		private static EditActionCommand backspace;
		private static EditActionCommand backspaceToPreviousWord;
		private static EditActionCommand cancelMacroRecording;
		private static EditActionCommand codeBlockSelectionContract;
		private static EditActionCommand codeBlockSelectionExpand;
		private static EditActionCommand collapseSelection;
		private static EditActionCommand collapseToDefinitions;
		private static EditActionCommand convertSpacesToTabs;
		private static EditActionCommand convertTabsToSpaces;
		private static EditActionCommand copyToClipboard;
		private static EditActionCommand cutLineToClipboard;
		private static EditActionCommand cutToClipboard;
		private static EditActionCommand delete;
		private static EditActionCommand deleteBlankLines;
		private static EditActionCommand deleteHorizontalWhitespace;
		private static EditActionCommand deleteLine;
		private static EditActionCommand deleteToLineEnd;
		private static EditActionCommand deleteToLineStart;
		private static EditActionCommand deleteToNextWord;
		private static EditActionCommand hideSelection;
		private static EditActionCommand incrementalSearch;
		private static EditActionCommand insertLineBreak;
		private static EditActionCommand insertTabStopOrIndent;
		private static EditActionCommand makeLowercase;
		private static EditActionCommand makeUppercase;
		private static EditActionCommand moveDown;
		private static EditActionCommand moveLeft;
		private static EditActionCommand movePageDown;
		private static EditActionCommand movePageUp;
		private static EditActionCommand moveRight;
		private static EditActionCommand moveSelectedLinesDown;
		private static EditActionCommand moveSelectedLinesUp;
		private static EditActionCommand moveToDocumentEnd;
		private static EditActionCommand moveToDocumentStart;
		private static EditActionCommand moveToLineEnd;
		private static EditActionCommand moveToLineStart;
		private static EditActionCommand moveToLineStartAfterIndentation;
		private static EditActionCommand moveToMatchingBracket;
		private static EditActionCommand moveToNextLineStartAfterIndentation;
		private static EditActionCommand moveToNextWord;
		private static EditActionCommand moveToPreviousLineStartAfterIndentation;
		private static EditActionCommand moveToPreviousWord;
		private static EditActionCommand moveToVisibleBottom;
		private static EditActionCommand moveToVisibleTop;
		private static EditActionCommand moveUp;
		private static EditActionCommand openLineAbove;
		private static EditActionCommand openLineBelow;
		private static EditActionCommand outdent;
		private static EditActionCommand pasteFromClipboard;
		private static EditActionCommand pauseResumeMacroRecording;
		private static EditActionCommand redo;
		private static EditActionCommand removeTabStopOrOutdent;
		private static EditActionCommand requestIntelliPromptAutoComplete;
		private static EditActionCommand requestIntelliPromptCompletionSession;
		private static EditActionCommand requestIntelliPromptInsertSnippetSession;
		private static EditActionCommand requestIntelliPromptParameterInfoSession;
		private static EditActionCommand requestIntelliPromptQuickInfoSession;
		private static EditActionCommand requestIntelliPromptSurroundWithSession;
		private static EditActionCommand reverseIncrementalSearch;
		private static EditActionCommand runMacro;
		private static EditActionCommand scrollDown;
		private static EditActionCommand scrollLeft;
		private static EditActionCommand scrollLineToVisibleBottom;
		private static EditActionCommand scrollLineToVisibleMiddle;
		private static EditActionCommand scrollLineToVisibleTop;
		private static EditActionCommand scrollPageDown;
		private static EditActionCommand scrollPageUp;
		private static EditActionCommand scrollRight;
		private static EditActionCommand scrollToDocumentEnd;
		private static EditActionCommand scrollToDocumentStart;
		private static EditActionCommand scrollUp;
		private static EditActionCommand selectAll;
		private static EditActionCommand selectBlockDown;
		private static EditActionCommand selectBlockLeft;
		private static EditActionCommand selectBlockRight;
		private static EditActionCommand selectBlockToNextWord;
		private static EditActionCommand selectBlockToPreviousWord;
		private static EditActionCommand selectBlockUp;
		private static EditActionCommand selectDown;
		private static EditActionCommand selectLeft;
		private static EditActionCommand selectPageDown;
		private static EditActionCommand selectPageUp;
		private static EditActionCommand selectRight;
		private static EditActionCommand selectToDocumentEnd;
		private static EditActionCommand selectToDocumentStart;
		private static EditActionCommand selectToLineEnd;
		private static EditActionCommand selectToLineStart;
		private static EditActionCommand selectToLineStartAfterIndentation;
		private static EditActionCommand selectToMatchingBracket;
		private static EditActionCommand selectToNextWord;
		private static EditActionCommand selectToPreviousWord;
		private static EditActionCommand selectToVisibleBottom;
		private static EditActionCommand selectToVisibleTop;
		private static EditActionCommand selectUp;
		private static EditActionCommand selectWord;
		private static EditActionCommand startAutomaticOutlining;
		private static EditActionCommand stopHidingCurrent;
		private static EditActionCommand stopOutlining;
		private static EditActionCommand tabifySelectedLines;
		private static EditActionCommand toggleAllOutliningExpansion;
		private static EditActionCommand toggleCharacterCasing;
		private static EditActionCommand toggleMacroRecording;
		private static EditActionCommand toggleOutliningExpansion;
		private static EditActionCommand toggleOverwriteMode;
		private static EditActionCommand transposeCharacters;
		private static EditActionCommand transposeLines;
		private static EditActionCommand transposeWords;
		private static EditActionCommand trimAllTrailingWhitespace;
		private static EditActionCommand trimTrailingWhitespace;
		private static EditActionCommand uncommentLines;
		private static EditActionCommand undo;
		private static EditActionCommand untabifySelectedLines;

		/// <summary>
		/// Returns the command for an edit action, creating it on first use.
		/// </summary>
		/// <param name="command">The field that holds the command.</param>
		/// <param name="name">The string table key of the command's text.</param>
		/// <param name="action">The edit action the command wraps.</param>
		/// <returns>The command.</returns>
		private static EditActionCommand GetCommand(ref EditActionCommand command, SRName name, IEditAction action) {
			if (command == null)
				command = new EditActionCommand(SR.GetString(name), action);
			return command;
		}

		/// <summary>
		/// Raises the <see cref="EditActionCommand.CanExecuteChanged"/> event of every command whose action changes the text,
		/// since whether they can run depends on the state of the document.
		/// </summary>
		public static void RaiseCanExecuteChangedForAllTextChangeCommands() {
			Backspace.RaiseCanExecuteChanged();
			BackspaceToPreviousWord.RaiseCanExecuteChanged();
			ConvertSpacesToTabs.RaiseCanExecuteChanged();
			ConvertTabsToSpaces.RaiseCanExecuteChanged();
			CutLineToClipboard.RaiseCanExecuteChanged();
			CutToClipboard.RaiseCanExecuteChanged();
			Delete.RaiseCanExecuteChanged();
			DeleteBlankLines.RaiseCanExecuteChanged();
			DeleteHorizontalWhitespace.RaiseCanExecuteChanged();
			DeleteLine.RaiseCanExecuteChanged();
			DeleteToLineEnd.RaiseCanExecuteChanged();
			DeleteToLineStart.RaiseCanExecuteChanged();
			DeleteToNextWord.RaiseCanExecuteChanged();
			InsertLineBreak.RaiseCanExecuteChanged();
			InsertTabStopOrIndent.RaiseCanExecuteChanged();
			MakeLowercase.RaiseCanExecuteChanged();
			MakeUppercase.RaiseCanExecuteChanged();
			MoveSelectedLinesDown.RaiseCanExecuteChanged();
			MoveSelectedLinesUp.RaiseCanExecuteChanged();
			OpenLineAbove.RaiseCanExecuteChanged();
			OpenLineBelow.RaiseCanExecuteChanged();
			Outdent.RaiseCanExecuteChanged();
			PasteFromClipboard.RaiseCanExecuteChanged();
			Redo.RaiseCanExecuteChanged();
			RemoveTabStopOrOutdent.RaiseCanExecuteChanged();
			RequestIntelliPromptAutoComplete.RaiseCanExecuteChanged();
			RequestIntelliPromptCompletionSession.RaiseCanExecuteChanged();
			RequestIntelliPromptInsertSnippetSession.RaiseCanExecuteChanged();
			RequestIntelliPromptSurroundWithSession.RaiseCanExecuteChanged();
			TabifySelectedLines.RaiseCanExecuteChanged();
			ToggleCharacterCasing.RaiseCanExecuteChanged();
			TransposeCharacters.RaiseCanExecuteChanged();
			TransposeLines.RaiseCanExecuteChanged();
			TransposeWords.RaiseCanExecuteChanged();
			TrimAllTrailingWhitespace.RaiseCanExecuteChanged();
			TrimTrailingWhitespace.RaiseCanExecuteChanged();
			UncommentLines.RaiseCanExecuteChanged();
			Undo.RaiseCanExecuteChanged();
			UntabifySelectedLines.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// Gets the command that performs the backspace action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="BackspaceAction"/>.</value>
		public static EditActionCommand Backspace {
			get {
				return GetCommand(ref backspace, SRName.UICommandBackspaceText, new BackspaceAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the backspace to previous word action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="BackspaceToPreviousWordAction"/>.</value>
		public static EditActionCommand BackspaceToPreviousWord {
			get {
				return GetCommand(ref backspaceToPreviousWord, SRName.UICommandBackspaceToPreviousWordText, new BackspaceToPreviousWordAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the cancel macro recording action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="CancelMacroRecordingAction"/>.</value>
		public static EditActionCommand CancelMacroRecording {
			get {
				return GetCommand(ref cancelMacroRecording, SRName.UICommandCancelMacroRecordingText, new CancelMacroRecordingAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the code block selection contract action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="CodeBlockSelectionContractAction"/>.</value>
		public static EditActionCommand CodeBlockSelectionContract {
			get {
				return GetCommand(ref codeBlockSelectionContract, SRName.UICommandCodeBlockSelectionContractText, new CodeBlockSelectionContractAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the code block selection expand action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="CodeBlockSelectionExpandAction"/>.</value>
		public static EditActionCommand CodeBlockSelectionExpand {
			get {
				return GetCommand(ref codeBlockSelectionExpand, SRName.UICommandCodeBlockSelectionExpandText, new CodeBlockSelectionExpandAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the collapse selection action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="CollapseSelectionAction"/>.</value>
		public static EditActionCommand CollapseSelection {
			get {
				return GetCommand(ref collapseSelection, SRName.UICommandCollapseSelectionText, new CollapseSelectionAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the collapse to definitions action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="CollapseToDefinitionsAction"/>.</value>
		public static EditActionCommand CollapseToDefinitions {
			get {
				return GetCommand(ref collapseToDefinitions, SRName.UICommandCollapseToDefinitionsText, new CollapseToDefinitionsAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the convert spaces to tabs action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ConvertSpacesToTabsAction"/>.</value>
		public static EditActionCommand ConvertSpacesToTabs {
			get {
				return GetCommand(ref convertSpacesToTabs, SRName.UICommandConvertSpacesToTabsText, new ConvertSpacesToTabsAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the convert tabs to spaces action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ConvertTabsToSpacesAction"/>.</value>
		public static EditActionCommand ConvertTabsToSpaces {
			get {
				return GetCommand(ref convertTabsToSpaces, SRName.UICommandConvertTabsToSpacesText, new ConvertTabsToSpacesAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the copy to clipboard action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="CopyToClipboardAction"/>.</value>
		public static EditActionCommand CopyToClipboard {
			get {
				return GetCommand(ref copyToClipboard, SRName.UICommandCopyToClipboardText, new CopyToClipboardAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the cut line to clipboard action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="CutLineToClipboardAction"/>.</value>
		public static EditActionCommand CutLineToClipboard {
			get {
				return GetCommand(ref cutLineToClipboard, SRName.UICommandCutLineToClipboardText, new CutLineToClipboardAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the cut to clipboard action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="CutToClipboardAction"/>.</value>
		public static EditActionCommand CutToClipboard {
			get {
				return GetCommand(ref cutToClipboard, SRName.UICommandCutToClipboardText, new CutToClipboardAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the delete action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="DeleteAction"/>.</value>
		public static EditActionCommand Delete {
			get {
				return GetCommand(ref delete, SRName.UICommandDeleteText, new DeleteAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the delete blank lines action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="DeleteBlankLinesAction"/>.</value>
		public static EditActionCommand DeleteBlankLines {
			get {
				return GetCommand(ref deleteBlankLines, SRName.UICommandDeleteBlankLinesText, new DeleteBlankLinesAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the delete horizontal whitespace action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="DeleteHorizontalWhitespaceAction"/>.</value>
		public static EditActionCommand DeleteHorizontalWhitespace {
			get {
				return GetCommand(ref deleteHorizontalWhitespace, SRName.UICommandDeleteHorizontalWhitespaceText, new DeleteHorizontalWhitespaceAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the delete line action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="DeleteLineAction"/>.</value>
		public static EditActionCommand DeleteLine {
			get {
				return GetCommand(ref deleteLine, SRName.UICommandDeleteLineText, new DeleteLineAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the delete to line end action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="DeleteToLineEndAction"/>.</value>
		public static EditActionCommand DeleteToLineEnd {
			get {
				return GetCommand(ref deleteToLineEnd, SRName.UICommandDeleteToLineEndText, new DeleteToLineEndAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the delete to line start action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="DeleteToLineStartAction"/>.</value>
		public static EditActionCommand DeleteToLineStart {
			get {
				return GetCommand(ref deleteToLineStart, SRName.UICommandDeleteToLineStartText, new DeleteToLineStartAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the delete to next word action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="DeleteToNextWordAction"/>.</value>
		public static EditActionCommand DeleteToNextWord {
			get {
				return GetCommand(ref deleteToNextWord, SRName.UICommandDeleteToNextWordText, new DeleteToNextWordAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the hide selection action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="HideSelectionAction"/>.</value>
		public static EditActionCommand HideSelection {
			get {
				return GetCommand(ref hideSelection, SRName.UICommandHideSelectionText, new HideSelectionAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the incremental search action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="IncrementalSearchAction"/>.</value>
		public static EditActionCommand IncrementalSearch {
			get {
				return GetCommand(ref incrementalSearch, SRName.UICommandIncrementalSearchText, new IncrementalSearchAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the insert line break action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="InsertLineBreakAction"/>.</value>
		public static EditActionCommand InsertLineBreak {
			get {
				return GetCommand(ref insertLineBreak, SRName.UICommandInsertLineBreakText, new InsertLineBreakAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the insert tab stop or indent action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="InsertTabStopOrIndentAction"/>.</value>
		public static EditActionCommand InsertTabStopOrIndent {
			get {
				return GetCommand(ref insertTabStopOrIndent, SRName.UICommandInsertTabStopOrIndentText, new InsertTabStopOrIndentAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the make lowercase action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MakeLowercaseAction"/>.</value>
		public static EditActionCommand MakeLowercase {
			get {
				return GetCommand(ref makeLowercase, SRName.UICommandMakeLowercaseText, new MakeLowercaseAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the make uppercase action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MakeUppercaseAction"/>.</value>
		public static EditActionCommand MakeUppercase {
			get {
				return GetCommand(ref makeUppercase, SRName.UICommandMakeUppercaseText, new MakeUppercaseAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move down action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveDownAction"/>.</value>
		public static EditActionCommand MoveDown {
			get {
				return GetCommand(ref moveDown, SRName.UICommandMoveDownText, new MoveDownAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move left action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveLeftAction"/>.</value>
		public static EditActionCommand MoveLeft {
			get {
				return GetCommand(ref moveLeft, SRName.UICommandMoveLeftText, new MoveLeftAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move page down action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MovePageDownAction"/>.</value>
		public static EditActionCommand MovePageDown {
			get {
				return GetCommand(ref movePageDown, SRName.UICommandMovePageDownText, new MovePageDownAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move page up action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MovePageUpAction"/>.</value>
		public static EditActionCommand MovePageUp {
			get {
				return GetCommand(ref movePageUp, SRName.UICommandMovePageUpText, new MovePageUpAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move right action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveRightAction"/>.</value>
		public static EditActionCommand MoveRight {
			get {
				return GetCommand(ref moveRight, SRName.UICommandMoveRightText, new MoveRightAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move selected lines down action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveSelectedLinesDownAction"/>.</value>
		public static EditActionCommand MoveSelectedLinesDown {
			get {
				return GetCommand(ref moveSelectedLinesDown, SRName.UICommandMoveSelectedLinesDownText, new MoveSelectedLinesDownAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move selected lines up action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveSelectedLinesUpAction"/>.</value>
		public static EditActionCommand MoveSelectedLinesUp {
			get {
				return GetCommand(ref moveSelectedLinesUp, SRName.UICommandMoveSelectedLinesUpText, new MoveSelectedLinesUpAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move to document end action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveToDocumentEndAction"/>.</value>
		public static EditActionCommand MoveToDocumentEnd {
			get {
				return GetCommand(ref moveToDocumentEnd, SRName.UICommandMoveToDocumentEndText, new MoveToDocumentEndAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move to document start action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveToDocumentStartAction"/>.</value>
		public static EditActionCommand MoveToDocumentStart {
			get {
				return GetCommand(ref moveToDocumentStart, SRName.UICommandMoveToDocumentStartText, new MoveToDocumentStartAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move to line end action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveToLineEndAction"/>.</value>
		public static EditActionCommand MoveToLineEnd {
			get {
				return GetCommand(ref moveToLineEnd, SRName.UICommandMoveToLineEndText, new MoveToLineEndAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move to line start action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveToLineStartAction"/>.</value>
		public static EditActionCommand MoveToLineStart {
			get {
				return GetCommand(ref moveToLineStart, SRName.UICommandMoveToLineStartText, new MoveToLineStartAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move to line start after indentation action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveToLineStartAfterIndentationAction"/>.</value>
		public static EditActionCommand MoveToLineStartAfterIndentation {
			get {
				return GetCommand(ref moveToLineStartAfterIndentation, SRName.UICommandMoveToLineStartAfterIndentationText, new MoveToLineStartAfterIndentationAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move to matching bracket action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveToMatchingBracketAction"/>.</value>
		public static EditActionCommand MoveToMatchingBracket {
			get {
				return GetCommand(ref moveToMatchingBracket, SRName.UICommandMoveToMatchingBracketText, new MoveToMatchingBracketAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move to next line start after indentation action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveToNextLineStartAfterIndentationAction"/>.</value>
		public static EditActionCommand MoveToNextLineStartAfterIndentation {
			get {
				return GetCommand(ref moveToNextLineStartAfterIndentation, SRName.UICommandMoveToNextLineStartAfterIndentationText, new MoveToNextLineStartAfterIndentationAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move to next word action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveToNextWordAction"/>.</value>
		public static EditActionCommand MoveToNextWord {
			get {
				return GetCommand(ref moveToNextWord, SRName.UICommandMoveToNextWordText, new MoveToNextWordAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move to previous line start after indentation action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveToPreviousLineStartAfterIndentationAction"/>.</value>
		public static EditActionCommand MoveToPreviousLineStartAfterIndentation {
			get {
				return GetCommand(ref moveToPreviousLineStartAfterIndentation, SRName.UICommandMoveToPreviousLineStartAfterIndentationText, new MoveToPreviousLineStartAfterIndentationAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move to previous word action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveToPreviousWordAction"/>.</value>
		public static EditActionCommand MoveToPreviousWord {
			get {
				return GetCommand(ref moveToPreviousWord, SRName.UICommandMoveToPreviousWordText, new MoveToPreviousWordAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move to visible bottom action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveToVisibleBottomAction"/>.</value>
		public static EditActionCommand MoveToVisibleBottom {
			get {
				return GetCommand(ref moveToVisibleBottom, SRName.UICommandMoveToVisibleBottomText, new MoveToVisibleBottomAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move to visible top action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveToVisibleTopAction"/>.</value>
		public static EditActionCommand MoveToVisibleTop {
			get {
				return GetCommand(ref moveToVisibleTop, SRName.UICommandMoveToVisibleTopText, new MoveToVisibleTopAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the move up action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="MoveUpAction"/>.</value>
		public static EditActionCommand MoveUp {
			get {
				return GetCommand(ref moveUp, SRName.UICommandMoveUpText, new MoveUpAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the open line above action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="OpenLineAboveAction"/>.</value>
		public static EditActionCommand OpenLineAbove {
			get {
				return GetCommand(ref openLineAbove, SRName.UICommandOpenLineAboveText, new OpenLineAboveAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the open line below action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="OpenLineBelowAction"/>.</value>
		public static EditActionCommand OpenLineBelow {
			get {
				return GetCommand(ref openLineBelow, SRName.UICommandOpenLineBelowText, new OpenLineBelowAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the outdent action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="OutdentAction"/>.</value>
		public static EditActionCommand Outdent {
			get {
				return GetCommand(ref outdent, SRName.UICommandOutdentText, new OutdentAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the paste from clipboard action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="PasteFromClipboardAction"/>.</value>
		public static EditActionCommand PasteFromClipboard {
			get {
				return GetCommand(ref pasteFromClipboard, SRName.UICommandPasteFromClipboardText, new PasteFromClipboardAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the pause resume macro recording action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="PauseResumeMacroRecordingAction"/>.</value>
		public static EditActionCommand PauseResumeMacroRecording {
			get {
				return GetCommand(ref pauseResumeMacroRecording, SRName.UICommandPauseResumeMacroRecordingText, new PauseResumeMacroRecordingAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the redo action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="RedoAction"/>.</value>
		public static EditActionCommand Redo {
			get {
				return GetCommand(ref redo, SRName.UICommandRedoText, new RedoAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the remove tab stop or outdent action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="RemoveTabStopOrOutdentAction"/>.</value>
		public static EditActionCommand RemoveTabStopOrOutdent {
			get {
				return GetCommand(ref removeTabStopOrOutdent, SRName.UICommandRemoveTabStopOrOutdentText, new RemoveTabStopOrOutdentAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the request intelli prompt auto complete action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="RequestIntelliPromptAutoCompleteAction"/>.</value>
		public static EditActionCommand RequestIntelliPromptAutoComplete {
			get {
				return GetCommand(ref requestIntelliPromptAutoComplete, SRName.UICommandRequestIntelliPromptAutoCompleteText, new RequestIntelliPromptAutoCompleteAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the request intelli prompt completion session action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="RequestIntelliPromptCompletionSessionAction"/>.</value>
		public static EditActionCommand RequestIntelliPromptCompletionSession {
			get {
				return GetCommand(ref requestIntelliPromptCompletionSession, SRName.UICommandRequestIntelliPromptCompletionSessionText, new RequestIntelliPromptCompletionSessionAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the request intelli prompt insert snippet session action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="RequestIntelliPromptInsertSnippetSessionAction"/>.</value>
		public static EditActionCommand RequestIntelliPromptInsertSnippetSession {
			get {
				return GetCommand(ref requestIntelliPromptInsertSnippetSession, SRName.UICommandRequestIntelliPromptInsertSnippetSessionText, new RequestIntelliPromptInsertSnippetSessionAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the request intelli prompt parameter info session action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="RequestIntelliPromptParameterInfoSessionAction"/>.</value>
		public static EditActionCommand RequestIntelliPromptParameterInfoSession {
			get {
				return GetCommand(ref requestIntelliPromptParameterInfoSession, SRName.UICommandRequestIntelliPromptParameterInfoSessionText, new RequestIntelliPromptParameterInfoSessionAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the request intelli prompt quick info session action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="RequestIntelliPromptQuickInfoSessionAction"/>.</value>
		public static EditActionCommand RequestIntelliPromptQuickInfoSession {
			get {
				return GetCommand(ref requestIntelliPromptQuickInfoSession, SRName.UICommandRequestIntelliPromptQuickInfoSessionText, new RequestIntelliPromptQuickInfoSessionAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the request intelli prompt surround with session action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="RequestIntelliPromptSurroundWithSessionAction"/>.</value>
		public static EditActionCommand RequestIntelliPromptSurroundWithSession {
			get {
				return GetCommand(ref requestIntelliPromptSurroundWithSession, SRName.UICommandRequestIntelliPromptSurroundWithSessionText, new RequestIntelliPromptSurroundWithSessionAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the reverse incremental search action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ReverseIncrementalSearchAction"/>.</value>
		public static EditActionCommand ReverseIncrementalSearch {
			get {
				return GetCommand(ref reverseIncrementalSearch, SRName.UICommandReverseIncrementalSearchText, new ReverseIncrementalSearchAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the run macro action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="RunMacroAction"/>.</value>
		public static EditActionCommand RunMacro {
			get {
				return GetCommand(ref runMacro, SRName.UICommandRunMacroText, new RunMacroAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the scroll down action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ScrollDownAction"/>.</value>
		public static EditActionCommand ScrollDown {
			get {
				return GetCommand(ref scrollDown, SRName.UICommandScrollDownText, new ScrollDownAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the scroll left action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ScrollLeftAction"/>.</value>
		public static EditActionCommand ScrollLeft {
			get {
				return GetCommand(ref scrollLeft, SRName.UICommandScrollLeftText, new ScrollLeftAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the scroll line to visible bottom action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ScrollLineToVisibleBottomAction"/>.</value>
		public static EditActionCommand ScrollLineToVisibleBottom {
			get {
				return GetCommand(ref scrollLineToVisibleBottom, SRName.UICommandScrollLineToVisibleBottomText, new ScrollLineToVisibleBottomAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the scroll line to visible middle action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ScrollLineToVisibleMiddleAction"/>.</value>
		public static EditActionCommand ScrollLineToVisibleMiddle {
			get {
				return GetCommand(ref scrollLineToVisibleMiddle, SRName.UICommandScrollLineToVisibleMiddleText, new ScrollLineToVisibleMiddleAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the scroll line to visible top action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ScrollLineToVisibleTopAction"/>.</value>
		public static EditActionCommand ScrollLineToVisibleTop {
			get {
				return GetCommand(ref scrollLineToVisibleTop, SRName.UICommandScrollLineToVisibleTopText, new ScrollLineToVisibleTopAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the scroll page down action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ScrollPageDownAction"/>.</value>
		public static EditActionCommand ScrollPageDown {
			get {
				return GetCommand(ref scrollPageDown, SRName.UICommandScrollPageDownText, new ScrollPageDownAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the scroll page up action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ScrollPageUpAction"/>.</value>
		public static EditActionCommand ScrollPageUp {
			get {
				return GetCommand(ref scrollPageUp, SRName.UICommandScrollPageUpText, new ScrollPageUpAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the scroll right action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ScrollRightAction"/>.</value>
		public static EditActionCommand ScrollRight {
			get {
				return GetCommand(ref scrollRight, SRName.UICommandScrollRightText, new ScrollRightAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the scroll to document end action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ScrollToDocumentEndAction"/>.</value>
		public static EditActionCommand ScrollToDocumentEnd {
			get {
				return GetCommand(ref scrollToDocumentEnd, SRName.UICommandScrollToDocumentEndText, new ScrollToDocumentEndAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the scroll to document start action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ScrollToDocumentStartAction"/>.</value>
		public static EditActionCommand ScrollToDocumentStart {
			get {
				return GetCommand(ref scrollToDocumentStart, SRName.UICommandScrollToDocumentStartText, new ScrollToDocumentStartAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the scroll up action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ScrollUpAction"/>.</value>
		public static EditActionCommand ScrollUp {
			get {
				return GetCommand(ref scrollUp, SRName.UICommandScrollUpText, new ScrollUpAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select all action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectAllAction"/>.</value>
		public static EditActionCommand SelectAll {
			get {
				return GetCommand(ref selectAll, SRName.UICommandSelectAllText, new SelectAllAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select block down action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectBlockDownAction"/>.</value>
		public static EditActionCommand SelectBlockDown {
			get {
				return GetCommand(ref selectBlockDown, SRName.UICommandSelectBlockDownText, new SelectBlockDownAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select block left action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectBlockLeftAction"/>.</value>
		public static EditActionCommand SelectBlockLeft {
			get {
				return GetCommand(ref selectBlockLeft, SRName.UICommandSelectBlockLeftText, new SelectBlockLeftAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select block right action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectBlockRightAction"/>.</value>
		public static EditActionCommand SelectBlockRight {
			get {
				return GetCommand(ref selectBlockRight, SRName.UICommandSelectBlockRightText, new SelectBlockRightAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select block to next word action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectBlockToNextWordAction"/>.</value>
		public static EditActionCommand SelectBlockToNextWord {
			get {
				return GetCommand(ref selectBlockToNextWord, SRName.UICommandSelectBlockToNextWordText, new SelectBlockToNextWordAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select block to previous word action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectBlockToPreviousWordAction"/>.</value>
		public static EditActionCommand SelectBlockToPreviousWord {
			get {
				return GetCommand(ref selectBlockToPreviousWord, SRName.UICommandSelectBlockToPreviousWordText, new SelectBlockToPreviousWordAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select block up action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectBlockUpAction"/>.</value>
		public static EditActionCommand SelectBlockUp {
			get {
				return GetCommand(ref selectBlockUp, SRName.UICommandSelectBlockUpText, new SelectBlockUpAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select down action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectDownAction"/>.</value>
		public static EditActionCommand SelectDown {
			get {
				return GetCommand(ref selectDown, SRName.UICommandSelectDownText, new SelectDownAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select left action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectLeftAction"/>.</value>
		public static EditActionCommand SelectLeft {
			get {
				return GetCommand(ref selectLeft, SRName.UICommandSelectLeftText, new SelectLeftAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select page down action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectPageDownAction"/>.</value>
		public static EditActionCommand SelectPageDown {
			get {
				return GetCommand(ref selectPageDown, SRName.UICommandSelectPageDownText, new SelectPageDownAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select page up action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectPageUpAction"/>.</value>
		public static EditActionCommand SelectPageUp {
			get {
				return GetCommand(ref selectPageUp, SRName.UICommandSelectPageUpText, new SelectPageUpAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select right action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectRightAction"/>.</value>
		public static EditActionCommand SelectRight {
			get {
				return GetCommand(ref selectRight, SRName.UICommandSelectRightText, new SelectRightAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select to document end action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectToDocumentEndAction"/>.</value>
		public static EditActionCommand SelectToDocumentEnd {
			get {
				return GetCommand(ref selectToDocumentEnd, SRName.UICommandSelectToDocumentEndText, new SelectToDocumentEndAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select to document start action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectToDocumentStartAction"/>.</value>
		public static EditActionCommand SelectToDocumentStart {
			get {
				return GetCommand(ref selectToDocumentStart, SRName.UICommandSelectToDocumentStartText, new SelectToDocumentStartAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select to line end action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectToLineEndAction"/>.</value>
		public static EditActionCommand SelectToLineEnd {
			get {
				return GetCommand(ref selectToLineEnd, SRName.UICommandSelectToLineEndText, new SelectToLineEndAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select to line start action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectToLineStartAction"/>.</value>
		public static EditActionCommand SelectToLineStart {
			get {
				return GetCommand(ref selectToLineStart, SRName.UICommandSelectToLineStartText, new SelectToLineStartAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select to line start after indentation action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectToLineStartAfterIndentationAction"/>.</value>
		public static EditActionCommand SelectToLineStartAfterIndentation {
			get {
				return GetCommand(ref selectToLineStartAfterIndentation, SRName.UICommandSelectToLineStartAfterIndentationText, new SelectToLineStartAfterIndentationAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select to matching bracket action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectToMatchingBracketAction"/>.</value>
		public static EditActionCommand SelectToMatchingBracket {
			get {
				return GetCommand(ref selectToMatchingBracket, SRName.UICommandSelectToMatchingBracketText, new SelectToMatchingBracketAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select to next word action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectToNextWordAction"/>.</value>
		public static EditActionCommand SelectToNextWord {
			get {
				return GetCommand(ref selectToNextWord, SRName.UICommandSelectToNextWordText, new SelectToNextWordAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select to previous word action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectToPreviousWordAction"/>.</value>
		public static EditActionCommand SelectToPreviousWord {
			get {
				return GetCommand(ref selectToPreviousWord, SRName.UICommandSelectToPreviousWordText, new SelectToPreviousWordAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select to visible bottom action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectToVisibleBottomAction"/>.</value>
		public static EditActionCommand SelectToVisibleBottom {
			get {
				return GetCommand(ref selectToVisibleBottom, SRName.UICommandSelectToVisibleBottomText, new SelectToVisibleBottomAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select to visible top action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectToVisibleTopAction"/>.</value>
		public static EditActionCommand SelectToVisibleTop {
			get {
				return GetCommand(ref selectToVisibleTop, SRName.UICommandSelectToVisibleTopText, new SelectToVisibleTopAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select up action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectUpAction"/>.</value>
		public static EditActionCommand SelectUp {
			get {
				return GetCommand(ref selectUp, SRName.UICommandSelectUpText, new SelectUpAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the select word action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="SelectWordAction"/>.</value>
		public static EditActionCommand SelectWord {
			get {
				return GetCommand(ref selectWord, SRName.UICommandSelectWordText, new SelectWordAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the start automatic outlining action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="StartAutomaticOutliningAction"/>.</value>
		public static EditActionCommand StartAutomaticOutlining {
			get {
				return GetCommand(ref startAutomaticOutlining, SRName.UICommandStartAutomaticOutliningText, new StartAutomaticOutliningAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the stop hiding current action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="StopHidingCurrentAction"/>.</value>
		public static EditActionCommand StopHidingCurrent {
			get {
				return GetCommand(ref stopHidingCurrent, SRName.UICommandStopHidingCurrentText, new StopHidingCurrentAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the stop outlining action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="StopOutliningAction"/>.</value>
		public static EditActionCommand StopOutlining {
			get {
				return GetCommand(ref stopOutlining, SRName.UICommandStopOutliningText, new StopOutliningAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the tabify selected lines action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="TabifySelectedLinesAction"/>.</value>
		public static EditActionCommand TabifySelectedLines {
			get {
				return GetCommand(ref tabifySelectedLines, SRName.UICommandTabifySelectedLinesText, new TabifySelectedLinesAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the toggle all outlining expansion action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ToggleAllOutliningExpansionAction"/>.</value>
		public static EditActionCommand ToggleAllOutliningExpansion {
			get {
				return GetCommand(ref toggleAllOutliningExpansion, SRName.UICommandToggleAllOutliningExpansionText, new ToggleAllOutliningExpansionAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the toggle character casing action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ToggleCharacterCasingAction"/>.</value>
		public static EditActionCommand ToggleCharacterCasing {
			get {
				return GetCommand(ref toggleCharacterCasing, SRName.UICommandToggleCharacterCasingText, new ToggleCharacterCasingAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the toggle macro recording action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ToggleMacroRecordingAction"/>.</value>
		public static EditActionCommand ToggleMacroRecording {
			get {
				return GetCommand(ref toggleMacroRecording, SRName.UICommandToggleMacroRecordingText, new ToggleMacroRecordingAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the toggle outlining expansion action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ToggleOutliningExpansionAction"/>.</value>
		public static EditActionCommand ToggleOutliningExpansion {
			get {
				return GetCommand(ref toggleOutliningExpansion, SRName.UICommandToggleOutliningExpansionText, new ToggleOutliningExpansionAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the toggle overwrite mode action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="ToggleOverwriteModeAction"/>.</value>
		public static EditActionCommand ToggleOverwriteMode {
			get {
				return GetCommand(ref toggleOverwriteMode, SRName.UICommandToggleOverwriteModeText, new ToggleOverwriteModeAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the transpose characters action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="TransposeCharactersAction"/>.</value>
		public static EditActionCommand TransposeCharacters {
			get {
				return GetCommand(ref transposeCharacters, SRName.UICommandTransposeCharactersText, new TransposeCharactersAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the transpose lines action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="TransposeLinesAction"/>.</value>
		public static EditActionCommand TransposeLines {
			get {
				return GetCommand(ref transposeLines, SRName.UICommandTransposeLinesText, new TransposeLinesAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the transpose words action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="TransposeWordsAction"/>.</value>
		public static EditActionCommand TransposeWords {
			get {
				return GetCommand(ref transposeWords, SRName.UICommandTransposeWordsText, new TransposeWordsAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the trim all trailing whitespace action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="TrimAllTrailingWhitespaceAction"/>.</value>
		public static EditActionCommand TrimAllTrailingWhitespace {
			get {
				return GetCommand(ref trimAllTrailingWhitespace, SRName.UICommandTrimAllTrailingWhitespaceText, new TrimAllTrailingWhitespaceAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the trim trailing whitespace action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="TrimTrailingWhitespaceAction"/>.</value>
		public static EditActionCommand TrimTrailingWhitespace {
			get {
				return GetCommand(ref trimTrailingWhitespace, SRName.UICommandTrimTrailingWhitespaceText, new TrimTrailingWhitespaceAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the uncomment lines action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="UncommentLinesAction"/>.</value>
		public static EditActionCommand UncommentLines {
			get {
				return GetCommand(ref uncommentLines, SRName.UICommandUncommentLinesText, new UncommentLinesAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the undo action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="UndoAction"/>.</value>
		public static EditActionCommand Undo {
			get {
				return GetCommand(ref undo, SRName.UICommandUndoText, new UndoAction());
			}
		}

		/// <summary>
		/// Gets the command that performs the untabify selected lines action.
		/// </summary>
		/// <value>The <see cref="EditActionCommand"/> that wraps a <see cref="UntabifySelectedLinesAction"/>.</value>
		public static EditActionCommand UntabifySelectedLines {
			get {
				return GetCommand(ref untabifySelectedLines, SRName.UICommandUntabifySelectedLinesText, new UntabifySelectedLinesAction());
			}
		}

	}

}
