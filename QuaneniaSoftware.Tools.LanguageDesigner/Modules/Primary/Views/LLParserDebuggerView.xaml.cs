using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Threading;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.LanguageGeneration;
using QuaneniaSoftware.Text.LanguageGeneration.Implementation;
using QuaneniaSoftware.Text.LanguageGeneration.Parsing.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Debugging;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Debugging;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor.Outlining;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {
	/// <summary>
	/// Defines the LLParser debugger view.
	/// </summary>
	public partial class LLParserDebuggerView : ActiveAwareDocumentWindowBase {
		
		/// <summary>
		/// Set while the EBNF caret drives the ComboBox selection, so the ComboBox handler does not
		/// call ShowNonTerminal and move the caret back in a loop.
		/// </summary>
		private bool ignoreNonTerminalSelectionChange;
		
		/// <summary>
		/// Creates a new LLParserDebuggerView instance.
		/// </summary>
		/// <param name="dockSite">The dock site for the view.</param>
		public LLParserDebuggerView(DockSite dockSite) : base(dockSite) {
			InitializeComponent();

			// Load EBNF language
			this.InitializeEbnfEditor();

			// Load input language
			this.InitializeInputEditor();
		}

		/// <summary>
		/// Initializes the EBNF editor.
		/// </summary>
		private void InitializeEbnfEditor() {
			// Load language resource
			string resourceName = "QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Debugging.Ebnf.langdef";
			// If the embedded resource name does not match, the stream is null and the EBNF editor
			// keeps its default language with no debugging tagger, outliner or quick info.
			using (System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName)) {
				if (stream != null) {

					// Create a new language instance
					SyntaxLanguageDefinitionSerializer serializer = new SyntaxLanguageDefinitionSerializer();
					ISyntaxLanguage language = serializer.LoadFromStream(stream);

					// Register the tagger provider
					language.RegisterService<CodeDocumentTaggerProvider<EbnfDebuggingTagger>>(new CodeDocumentTaggerProvider<EbnfDebuggingTagger>(typeof(EbnfDebuggingTagger)));

					// Register the outliner
					language.RegisterService<IOutliner>(new TokenOutliner<EbnfOutliningSource>());
					// Registered next to the outliner so collapsed regions can show their hidden
					// text as quick info.
					language.RegisterService<CollapsedRegionQuickInfoProvider>(new CollapsedRegionQuickInfoProvider());

					// Associate to the code document
					ebnfEditor.Document.Language = language;
				}
			}
		}

		/// <summary>
		/// Initializes the input editor.
		/// </summary>
		private void InitializeInputEditor() {
			// A plain language with no lexer, so input text gets only the debugging tagger's
			// highlighting.
			SyntaxLanguage language = new SyntaxLanguage("Input");

			// Register the tagger provider
			language.RegisterService<CodeDocumentTaggerProvider<SourceDebuggingTagger>>(new CodeDocumentTaggerProvider<SourceDebuggingTagger>(typeof(SourceDebuggingTagger)));

			// Associate to the code document
			inputEditor.Document.Language = language;
		}

		/// <summary>
		///  Called when the view's selection has changed.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		private void OnEbnfEditorViewSelectionChanged(object sender, EditorViewSelectionEventArgs e) {
			// Don't update if not the active view
			if (e.View.IsActive == false) return;

			// Update non-terminal switching
			this.ignoreNonTerminalSelectionChange = true;
			// The try/finally clears the flag even if setting SelectedItem throws, otherwise later
			// ComboBox picks would be ignored for good.
			try {
				TextPosition position = ebnfEditor.Caret.Position;
				// The first non-terminal whose EBNF range contains the caret wins; if none
				// contains it, the ComboBox keeps its current selection.
				foreach (LLParserDebuggerViewModel.NonTerminalViewModel item in this.nonTerminalComboBox.Items) {
					TextPositionRange? range = item.NonTerminal.EbnfPositionRange;
					if (range.HasValue) {
						if (range.Value.Contains(position)) {
							this.nonTerminalComboBox.SelectedItem = item;
							break;
						}
					}
				}
			}
			finally {
				this.ignoreNonTerminalSelectionChange = false;
			}

		}

		/// <summary>
		/// Called when the selection has changed in the non-terminal ComboBox.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		void OnNonTerminalComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e) {
			// Don't switch if being changed as a result of a selection change
			if (this.ignoreNonTerminalSelectionChange) return;

			// Get ViewModel
			LLParserDebuggerViewModel.NonTerminalViewModel nonTerminalViewModel = ((ComboBox)sender).SelectedItem as LLParserDebuggerViewModel.NonTerminalViewModel;
			if (nonTerminalViewModel != null) this.ShowNonTerminal(nonTerminalViewModel.NonTerminal);
		}

		/// <summary>
		/// Called when the stack display list box has been double-clicked.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		void OnNonTerminalStackListBoxMouseDoubleClick(object sender, MouseButtonEventArgs e) {
			// Get ViewModel
			LLParserDebuggerViewModel.NonTerminalViewModel nonTerminalViewModel = ((ListBox)sender).SelectedItem as LLParserDebuggerViewModel.NonTerminalViewModel;
			if (nonTerminalViewModel != null) this.ShowNonTerminal(nonTerminalViewModel.NonTerminal);
		}

		/// <summary>
		/// Called when the parse error list view has been double-clicked.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		void OnParseErrorListViewDoubleClick(object sender, MouseButtonEventArgs e) {
			ListBox listBox = (ListBox)sender;

			// Get ViewModel
			LLParserDebuggerViewModel.ParseErrorViewModel parseErrorViewModel = listBox.SelectedItem as LLParserDebuggerViewModel.ParseErrorViewModel;
			if (parseErrorViewModel != null) {
				// Only the caret start moves, so no text is selected at the error position.
				this.inputEditor.ActiveView.Selection.StartPosition = parseErrorViewModel.PositionRange.StartPosition;
				this.inputTabItem.IsSelected = true;
				// Focus is deferred to Loaded priority so the input tab, just selected, has its
				// editor loaded and visible before focus is set on it.
				Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new DispatcherOperationCallback(
					delegate(object arg) {
						this.inputEditor.Focus();
						return null;
					}
				), null);
			}
		}

		/// <summary>
		/// Shows the specified non-terminal in the EBNF editor.
		/// </summary>
		/// <param name="nonTerminal">The non-terminal to select.</param>
		private void ShowNonTerminal(IDebuggableNonTerminal nonTerminal) {
			if (nonTerminal != null) {

				// Get range
				TextPositionRange? range = nonTerminal.EbnfPositionRange;
				// A non-terminal with no EBNF range is ignored and the editor is left unchanged.
				if (range != null) {
					// Selects from the start of the definition to the end of its first line only,
					// not the whole range.
					TextPositionRange startRange = new TextPositionRange(range.Value.StartPosition, new TextPosition(range.Value.StartPosition.Line, this.ebnfEditor.ActiveView.CurrentSnapshot.Lines[range.Value.StartPosition.Line].Length));

					// Select definition
					this.ebnfEditor.ActiveView.FirstVisiblePosition = new TextPosition(
						Math.Max(0, startRange.StartPosition.Line - (Math.Max(0, this.ebnfEditor.ActiveView.VisibleViewLines.Count - range.Value.Lines) / 2)),
						0
					);
					this.ebnfEditor.ActiveView.FirstVisibleX = 0;
					this.ebnfEditor.ActiveView.Selection.SelectRange(startRange);
					this.ebnfEditor.Focus();
				}
			}
		}

		/// <summary>
		/// Selects the specified text range in the EBNF editor.
		/// </summary>
		/// <param name="positionRange">The <see cref="TextPositionRange" /> to select.</param>
		/// <param name="focus">Whether to focus the editor control.</param>
		public void SelectEbnfEditor(TextPositionRange positionRange, bool focus = false) {
			// Set first visible
			this.ebnfEditor.ActiveView.FirstVisiblePosition = new TextPosition(
				Math.Max(0, positionRange.StartPosition.Line - (this.ebnfEditor.ActiveView.VisibleViewLines.Count / 2)),
				0
			);

			// Select
			this.ebnfEditor.ActiveView.Selection.StartPosition = positionRange.StartPosition;

			if (focus) this.ebnfEditor.Focus();
		}

		/// <summary>
		/// Selects the specified text range in the input editor.
		/// </summary>
		/// <param name="textRange">The <see cref="TextRange" /> to be selected.</param>
		/// <param name="focus">Whether to focus the input edtior.</param>
		public void SelectInputEditor(QuaneniaSoftware.Text.TextRange textRange, bool focus = false) {
			// Select
			this.inputEditor.ActiveView.Selection.SelectRange(textRange);

			if (focus) {
				this.inputTabItem.IsSelected = true;
				// Deferred for the same reason as in OnParseErrorListViewDoubleClick: the tab
				// switch has to finish before the editor can take focus.
				this.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new DispatcherOperationCallback(
					delegate(object arg) {
						this.inputEditor.Focus();
						return null;
					}
				), null);
			}
		}

		/// <summary>
		/// Gets the view model.
		/// </summary>
		public LLParserDebuggerViewModel ViewModel {
			// Null if the DataContext has not been set or is of another type.
			get { return DataContext as LLParserDebuggerViewModel; }
		}

		/// <summary>
		/// Updates the EBNF editor.
		/// </summary>
		/// <param name="debugger">The <see cref="IDebugger" /> to use to update the view.</param>
		public void UpdateEbnfEditor(IDebugger debugger) {
			EbnfDebuggingTagger tagger;
			// The tagger is only in the document properties once the editor has created it; before
			// that, the update is skipped without error.
			if (this.ebnfEditor.Document.Properties.TryGetValue<EbnfDebuggingTagger>(typeof(EbnfDebuggingTagger), out tagger)) tagger.Update(debugger, this.ebnfEditor.Document.CurrentSnapshot);
		}

		/// <summary>
		/// Updates the input editor.
		/// </summary>
		/// <param name="debugger">The <see cref="IDebugger" /> to use to update the view.</param>
		public void UpdateInputEditor(IDebugger debugger) {
			SourceDebuggingTagger tagger;
			if (this.inputEditor.Document.Properties.TryGetValue<SourceDebuggingTagger>(typeof(SourceDebuggingTagger), out tagger)) tagger.Update(debugger);
			// The input text can be edited only while the debugger is stopped; running or paused
			// locks it.
			this.inputEditor.Document.IsReadOnly = (debugger.Mode != DebuggerMode.Stopped);
		}

	}
}
