namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.LanguageSerialization;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.LLParser.Debugging;
	using QuaneniaSoftware.Text.Utility;
	using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Debugging;
	using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Services;
	using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;
	using Microsoft.Practices.Prism.Commands;
	using Unity;
	using Microsoft.Win32;
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Windows;

	/// <summary>
	/// Represents, and provides functionality for, a view model that can debug an LL parser.
	/// </summary>
	public class LLParserDebuggerViewModel : DockingWindowViewModelBase<LLParserDebuggerView> {

		// Fields
		private IList<MatchConditionViewModel> conditions;
		private DebuggerWrapper debugger;
		private string ebnfText;
		private string inputText;
		private object lookAheadToken = "(none)";
		private IList<AstNodeMatchViewModel> matches;
		private IList<NonTerminalViewModel> nonTerminals;
		private IList<NonTerminalViewModel> nonTerminalStack;
		private IList<ParseErrorViewModel> parseErrors;
		private AstNodeMatchViewModel selectedMatch;
		private NonTerminalViewModel selectedNonTerminal;
		private IList<TerminalViewModel> terminals;

		/// <summary>
		/// Initializes a new instance of the <see cref="LLParserDebuggerViewModel"/> class.
		/// </summary>
		/// <param name="container">The dependency injection container.</param>
		/// <param name="dockSiteViewModel">The dock site view model.</param>
		public LLParserDebuggerViewModel(IUnityContainer container, DockSiteViewModel dockSiteViewModel)
			: base(container, new LLParserDebuggerView(dockSiteViewModel.View)) {
			// The debugger is created before the commands so their CanExecute predicates and the
			// ModeChanged handler always see a debugger.
			debugger = new DebuggerWrapper();
			debugger.ModeChanged += new EventHandler(this.OnDebuggerModeChanged);

			// Setup command logic
			this.DebuggerOpenAssemblyCommand = new DelegateCommand<object>(param => OpenAssembly(), param => (debugger == null) || (debugger.Mode == DebuggerMode.Stopped));
			this.DebuggerRefreshAssemblyCommand = new DelegateCommand<object>(param => RefreshAssembly(), param => ((debugger != null) && debugger.IsLoaded && (debugger.Mode == DebuggerMode.Stopped)));
			this.DebuggerCloseAssemblyCommand = new DelegateCommand<object>(param => CloseAssembly(), param => ((debugger != null) && debugger.IsLoaded && (debugger.Mode == DebuggerMode.Stopped)));
			this.DebuggerStartCommand = new DelegateCommand<object>(
				delegate(object param) {
					try {
						debugger.Start();
					}
					catch (Exception ex) {
						// A parser exception leaves the debugger mid-parse, so it is stopped first
						// to return to Stopped before the message box is shown.
						debugger.Stop();
						this.Container.Resolve<IDialogManagerService>().ShowMessageBox(string.Format("An exception occurred in the parser:\r\n{0}\r\n\r\nStack trace:\r\n{1}", ex.Message, ex.StackTrace), "Parser Exception", MessageBoxButton.OK, MessageBoxImage.Exclamation);
					}
				},
				param => ((debugger != null) && debugger.IsAttached && (debugger.Mode != DebuggerMode.Running)));
			this.DebuggerStopCommand = new DelegateCommand<object>(param => debugger.Stop(), param => ((debugger != null) && debugger.IsAttached && (debugger.Mode != DebuggerMode.Stopped)));
			this.DebuggerStepIntoCommand = new DelegateCommand<object>(
				delegate(object param) {
					try {
						debugger.StepInto();
					}
					catch (Exception ex) {
						// Same recovery as Start: stop the debugger so the commands return to
						// their idle state.
						debugger.Stop();
						this.Container.Resolve<IDialogManagerService>().ShowMessageBox(string.Format("An exception occurred in the parser:\r\n{0}\r\n\r\nStack trace:\r\n{1}", ex.Message, ex.StackTrace), "Parser Exception", MessageBoxButton.OK, MessageBoxImage.Exclamation);
					}
				},
				param => ((debugger != null) && debugger.IsAttached && (debugger.Mode != DebuggerMode.Running)));
			this.DebuggerStepOverCommand = new DelegateCommand<object>(
				delegate(object param) {
					try {
						debugger.StepOver();
					}
					catch (Exception ex) {
						// Same recovery as Start: stop the debugger so the commands return to
						// their idle state.
						debugger.Stop();
						this.Container.Resolve<IDialogManagerService>().ShowMessageBox(string.Format("An exception occurred in the parser:\r\n{0}\r\n\r\nStack trace:\r\n{1}", ex.Message, ex.StackTrace), "Parser Exception", MessageBoxButton.OK, MessageBoxImage.Exclamation);
					}
				},
				param => ((debugger != null) && debugger.IsAttached && (debugger.Mode == DebuggerMode.Paused)));
			this.DebuggerStepOutCommand = new DelegateCommand<object>(
				delegate(object param) {
					try {
						debugger.StepOut();
					}
					catch (Exception ex) {
						// Same recovery as Start: stop the debugger so the commands return to
						// their idle state.
						debugger.Stop();
						this.Container.Resolve<IDialogManagerService>().ShowMessageBox(string.Format("An exception occurred in the parser:\r\n{0}\r\n\r\nStack trace:\r\n{1}", ex.Message, ex.StackTrace), "Parser Exception", MessageBoxButton.OK, MessageBoxImage.Exclamation);
					}
				},
				param => ((debugger != null) && debugger.IsAttached && (debugger.Mode == DebuggerMode.Paused)));
			this.DebuggerShowNextCommand = new DelegateCommand<object>(param => this.ShowNext(), param => ((debugger != null) && debugger.IsAttached && (debugger.Mode == DebuggerMode.Paused)));
			this.DebuggerToggleBreakpointCommand = new DelegateCommand<object>(param => ToggleBreakpoint(), param => ((debugger != null) && debugger.IsAttached && (this.SelectedNonTerminal != null)));
			// Viewing a match needs a pause with at least one match on the state.
			this.DebuggerViewMatchCommand = new DelegateCommand<object>(param => ViewSelectedMatch(), param => ((debugger != null) && debugger.IsAttached && (debugger.Mode == DebuggerMode.Paused) && (debugger.State.Matches.Count > 0)));

			// Register commands with the command manager so that they can be detected by UI controls
			Commands.DebuggerOpenAssembly.RegisterCommand(this.DebuggerOpenAssemblyCommand);
			Commands.DebuggerRefreshAssembly.RegisterCommand(this.DebuggerRefreshAssemblyCommand);
			Commands.DebuggerCloseAssembly.RegisterCommand(this.DebuggerCloseAssemblyCommand);
			Commands.DebuggerStart.RegisterCommand(this.DebuggerStartCommand);
			Commands.DebuggerStop.RegisterCommand(this.DebuggerStopCommand);
			Commands.DebuggerStepInto.RegisterCommand(this.DebuggerStepIntoCommand);
			Commands.DebuggerStepOver.RegisterCommand(this.DebuggerStepOverCommand);
			Commands.DebuggerStepOut.RegisterCommand(this.DebuggerStepOutCommand);
			Commands.DebuggerShowNext.RegisterCommand(this.DebuggerShowNextCommand);
			Commands.DebuggerToggleBreakpoint.RegisterCommand(this.DebuggerToggleBreakpointCommand);
			Commands.DebuggerViewMatch.RegisterCommand(this.DebuggerViewMatchCommand);

			// _Always_ read it from the Language Project and set it to the editor
			if (this.LanguageProject != null) {
				// The input text is set before the assembly opens because OpenAssembly hands
				// InputText to the debugger after loading.
				this.InputText = this.LanguageProject.ExampleText;

				if ((this.LanguageProject.LLParser != null) && !string.IsNullOrEmpty(this.LanguageProject.LLParser.DebuggerAssemblyPath)) {
					if (!this.OpenAssembly(this.LanguageProject.LLParser.DebuggerAssemblyPath, this.LanguageProject.LLParser.DebuggerParserTypeName) && (this.LanguageProject.LLParser != null)) {
						// A saved assembly that no longer loads is cleared from the project so it
						// is not retried on the next open.
						this.LanguageProject.LLParser.DebuggerAssemblyPath = null;
						this.LanguageProject.LLParser.DebuggerParserTypeName = null;
					}
				}
			}
		}

		/// <summary>
		/// Closes the debuggable assembly.
		/// </summary>
		private void CloseAssembly() {
			// Clearing the project's parser record means a failed reopen leaves no stale path
			// behind; OpenAssembly writes a new record only after a successful load.
			if (this.LanguageProject != null) this.LanguageProject.LLParser = null;
			this.EbnfText = string.Empty;
			this.Matches = null;
			this.NonTerminals = null;
			this.ParseErrors = null;
			this.Terminals = null;
			// Bound lists are cleared before the unload so the view drops its references to the
			// old parser's objects first.
			if (debugger != null) debugger.Unload();
			this.UpdateCommandCanExecutes();
		}

		/// <summary>
		/// Called when the debugger mode changes.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event data.</param>
		private void OnDebuggerModeChanged(object sender, EventArgs e) {
			StatusBarViewModel statusBarViewModel = this.Container.Resolve<StatusBarViewModel>();
			switch (debugger.Mode) {
				case DebuggerMode.Paused:
					IDebuggableNonTerminal[] nonTerminals = debugger.State.NonTerminalStack.ToArray();
					List<NonTerminalViewModel> nonTerminalViewModelList = new List<NonTerminalViewModel>();
					// The stack array is ordered top first, so Index counts down; with three
					// entries the top gets 3 and the bottom gets 1, matching stack depth.
					for (int index = 0; index < nonTerminals.Length; index++) nonTerminalViewModelList.Add(new NonTerminalViewModel { Index = nonTerminals.Length - index, NonTerminal = nonTerminals[index] });
					this.NonTerminalStack = nonTerminalViewModelList;

					IDebuggableAstNodeMatch[] matches = debugger.State.Matches.ToArray();
					List<AstNodeMatchViewModel> matchViewModelList = new List<AstNodeMatchViewModel>();
					for (int index = 0; index < matches.Length; index++) matchViewModelList.Add(new AstNodeMatchViewModel(matches[index]) { Index = index + 1 });
					this.Matches = matchViewModelList;
					// The last match is selected so the list shows the most recent match at each
					// pause.
					if (matchViewModelList.Count > 0) this.SelectedMatch = matchViewModelList[matchViewModelList.Count - 1];

					this.ParseErrors = new List<ParseErrorViewModel>(debugger.State.ParseErrors.Select(error => new ParseErrorViewModel(error)));

					// The look-ahead label falls back in order: the token key, then "Token ID n"
					// for a token with an id other than -1, then "(document end)" when the id is
					// -1; a null token shows "(none)".
					this.LookAheadToken = debugger.State.TokenReader.LookAheadToken == null ? "(none)" : (debugger.State.TokenReader.LookAheadToken.Key ?? (debugger.State.TokenReader.LookAheadToken.Id != -1 ? string.Format(CultureInfo.CurrentCulture, "Token ID {0}", debugger.State.TokenReader.LookAheadToken.Id) : "(document end)"));
					if (debugger.State.TermStack.Count > 0) {
						IDebuggableMatchCondition matchCondition = debugger.State.TermStack.Peek().MatchCondition;
						if (matchCondition != null) {
							List<MatchConditionViewModel> matchConditions = new List<MatchConditionViewModel>();
							if (matchCondition.CallbackCount > 0) matchConditions.Add(new MatchConditionViewModel { Description = string.Format("{0} callback(s)", matchCondition.CallbackCount) });
							// First-set keys are sorted so the expected-token list stays stable
							// between steps; any callback summary always comes first.
							matchConditions.AddRange(matchCondition.FirstSet.OrderBy(fs => fs.Key).Select(fs => new MatchConditionViewModel { Description = fs.Key }));
							this.Conditions = matchConditions;
						}
						else this.Conditions = null;
						if (statusBarViewModel != null) statusBarViewModel.Message = "Paused at: " + debugger.State.TermStack.Peek().ToString();
						TextPositionRange? ebnfPositionRange = debugger.State.TermStack.Peek().EbnfPositionRange;
						// Only the start position is selected here, as a collapsed range, so
						// pausing moves the EBNF caret without highlighting the whole term;
						// ShowNext selects the full range.
						if (ebnfPositionRange != null) this.View.SelectEbnfEditor(new TextPositionRange(ebnfPositionRange.Value.StartPosition), false);
					}
					else {
						this.Conditions = null;
						if (statusBarViewModel != null) statusBarViewModel.Message = "Paused";
					}
					// This reads the look-ahead token's offset without the null check used on the
					// line that sets LookAheadToken, so a paused state is expected to always have
					// a look-ahead token here.
					this.View.SelectInputEditor(new TextRange(debugger.State.TokenReader.LookAheadToken.StartOffset), false);
					break;
				case DebuggerMode.Running:
					this.ParseErrors = new List<ParseErrorViewModel>(debugger.State.ParseErrors.Select(error => new ParseErrorViewModel(error)));
					break;
				case DebuggerMode.Stopped:
					this.Conditions = null;
					this.NonTerminalStack = null;

					this.ParseErrors = (debugger.State != null) ? new List<ParseErrorViewModel>(debugger.State.ParseErrors.Select(error => new ParseErrorViewModel(error))) : null;
					// When idle, the match list holds only the finished root node, or is null when
					// the parse produced no root.
					List<AstNodeMatchViewModel> singleMatchViewModelList = debugger.State != null && debugger.State.RootNode != null ? new List<AstNodeMatchViewModel>(new[] { new AstNodeMatchViewModel(debugger.State.RootNode) { Index = 1 } }) : null;
					this.Matches = singleMatchViewModelList;
					if (singleMatchViewModelList != null && singleMatchViewModelList.Count > 0) this.SelectedMatch = singleMatchViewModelList[0];

					if (statusBarViewModel != null) {
						statusBarViewModel.Message = "Ready";
						// The look-ahead reset only runs when a status bar view model resolves, so
						// without one the last paused token stays shown.
						this.LookAheadToken = "(none)";
					}
					break;
			}

			// Update the selected EBNF in the editors
			this.View.UpdateEbnfEditor(debugger);
			this.View.UpdateInputEditor(debugger);

			// Command availability depends on Mode, so it must be re-evaluated after each mode
			// change or the buttons would show the previous state.
			this.UpdateCommandCanExecutes();
		}

		/// <summary>
		/// Opens a debuggable assembly.
		/// </summary>
		private void OpenAssembly() {
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.CheckFileExists = true;
			openFileDialog.Multiselect = false;
			openFileDialog.Filter = "Assemblies (*.dll;*.exe)|*.dll;*.exe|All files (*.*)|*.*";
			bool? result = openFileDialog.ShowDialog();
			if (result == true) {
				this.OpenAssembly(openFileDialog.FileName, null);
			}
		}

		/// <summary>
		/// Opens a debuggable assembly.
		/// </summary>
		/// <param name="path">The path of the assembly to load.</param>
		/// <param name="targetParserTypeName">The key of the parser to select.</param>
		/// <returns>
		/// <c>true</c> if the assembly was successfully loaded; otherwise, <c>false</c>.
		/// </returns>
		private bool OpenAssembly(string path, string targetParserTypeName) {
			// A null or empty path returns false quietly; only a missing file gets a message box.
			if (string.IsNullOrEmpty(path)) return false;
			if (!File.Exists(path)) {
				this.Container.Resolve<IDialogManagerService>().ShowMessageBox(string.Format("The language project indicated that the assembly '{0}' was last loaded into the debugger, however it was not found.  If you would like to debug a parser in another assembly, please use the Open Parser button to select an assembly that contains an ILLParser implementation.", path), "Assembly Not Found", MessageBoxButton.OK, MessageBoxImage.Exclamation);
				return false;
			}

			string[] parserTypeNames = null;
			try {
				parserTypeNames = DebuggerWrapper.ScanForParsers(path);
			}
			catch (Exception ex) {
				this.Container.Resolve<IDialogManagerService>().ShowExceptionBox(ex, "Error While Looking for LL Parsers in Assembly");
				return false;
			}

			if ((parserTypeNames == null) || (parserTypeNames.Length == 0)) {
				this.Container.Resolve<IDialogManagerService>().ShowMessageBox("No non-abstract classes that implement ILLParser and have a parameterless constructor were found in the assembly.", "No Parsers Found", MessageBoxButton.OK, MessageBoxImage.Exclamation);
				return false;
			}

			// Allow selection of one
			if (parserTypeNames.Length > 1) {
				if ((string.IsNullOrEmpty(targetParserTypeName)) || (!parserTypeNames.Contains(targetParserTypeName))) {
					targetParserTypeName = null;
					// Candidates are offered from last to second; index 0 is never asked about
					// because it is the fallback when every answer is No.
					for (int index = parserTypeNames.Length - 1; index >= 1; index--) {
						if (this.Container.Resolve<IDialogManagerService>().ShowMessageBox(string.Format("{0} parsers were located in the assembly.  Would you like to debug the '{1}' parser?", parserTypeNames.Length, parserTypeNames[index]), "Multiple Parsers in Assembly", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes) {
							targetParserTypeName = parserTypeNames[index];
							break;
						}
					}
					if (targetParserTypeName == null) {
						targetParserTypeName = parserTypeNames.First();
						this.Container.Resolve<IDialogManagerService>().ShowMessageBox(string.Format("The '{0}' parser will be debugged.", targetParserTypeName), "Parser Selected", MessageBoxButton.OK, MessageBoxImage.Asterisk);
					}
				}
			}
			else targetParserTypeName = parserTypeNames.First();

			// Any loaded assembly is closed only after a parser has been chosen, so a failed scan
			// or an empty assembly leaves the current one loaded.
			CloseAssembly();

			try {
				debugger.Load(path, targetParserTypeName);
			}
			catch (Exception ex) {
				// Closing again after a failed load resets the lists and the debugger to the
				// unloaded state.
				CloseAssembly();
				this.Container.Resolve<IDialogManagerService>().ShowExceptionBox(ex, "Error While Loading LL Parser in Assembly");
				return false;
			}

			if (this.LanguageProject != null) this.LanguageProject.LLParser = new LLParser { DebuggerAssemblyPath = path, DebuggerParserTypeName = targetParserTypeName };

			// Text must be set after Load, since the newly loaded parser needs the current input
			// before the grammar lists are read from its state.
			debugger.SetText(this.InputText);
			this.EbnfText = debugger.State.Ebnf;
			this.Terminals = new List<TerminalViewModel>(debugger.State.Terminals.OrderBy(t => t.Key).Select(t => new TerminalViewModel { Terminal = t }));
			this.NonTerminals = new List<NonTerminalViewModel>(debugger.State.NonTerminals.OrderBy(nt => nt.Key).Select(nt => new NonTerminalViewModel { NonTerminal = nt }));

			this.UpdateCommandCanExecutes();
			return true;
		}

		/// <summary>
		/// Called when the assembly should be refreshed.
		/// </summary>
		private void RefreshAssembly() {
			LLParser llParser = this.LanguageProject != null ? this.LanguageProject.LLParser : null;
			string path = llParser != null ? llParser.DebuggerAssemblyPath : null;
			string targetParserTypeName = llParser != null ? llParser.DebuggerParserTypeName : null;
			// The path and type name are read before CloseAssembly, because closing clears the
			// project's parser record.
			this.CloseAssembly();
			this.OpenAssembly(path, targetParserTypeName);
		}

		/// <summary>
		/// Shows the EBNF term for the next match.
		/// </summary>
		private void ShowNext() {
			if ((debugger.State != null) && (debugger.State.TermStack.Count > 0)) {
				TextPositionRange? ebnfPositionRange = debugger.State.TermStack.Peek().EbnfPositionRange;
				if (ebnfPositionRange != null) this.View.SelectEbnfEditor(ebnfPositionRange.Value, true);
			}
		}

		/// <summary>
		/// Toggles the breakpoint state of the selected non terminal.
		/// </summary>
		private void ToggleBreakpoint() {
			if ((debugger.State != null) && (selectedNonTerminal != null)) {
				IDebuggableNonTerminal nonTerminal = selectedNonTerminal.NonTerminal;
				bool removed = false;
				// The loop runs backward so removing entries while iterating does not skip any;
				// every breakpoint on the symbol counts as a match.
				for (int index = debugger.State.Breakpoints.Count - 1; index >= 0; index--) {
					if (debugger.State.Breakpoints[index].Symbol == nonTerminal) {
						debugger.State.RemoveBreakpoint(nonTerminal);
						removed = true;
					}
				}
				// A breakpoint is added only when none was found, so a symbol with breakpoints
				// loses them all in one toggle.
				if (!removed) debugger.State.AddBreakpoint(nonTerminal);
				this.View.UpdateEbnfEditor(debugger);
			}
		}

		/// <summary>
		/// Updates the can execute statuses of all commands.
		/// </summary>
		private void UpdateCommandCanExecutes() {
			if (this.DebuggerCloseAssemblyCommand != null) this.DebuggerCloseAssemblyCommand.RaiseCanExecuteChanged();
			if (this.DebuggerRefreshAssemblyCommand != null) this.DebuggerRefreshAssemblyCommand.RaiseCanExecuteChanged();
			if (this.DebuggerOpenAssemblyCommand != null) this.DebuggerOpenAssemblyCommand.RaiseCanExecuteChanged();
			if (this.DebuggerShowNextCommand != null) this.DebuggerShowNextCommand.RaiseCanExecuteChanged();
			if (this.DebuggerStartCommand != null) this.DebuggerStartCommand.RaiseCanExecuteChanged();
			if (this.DebuggerStepIntoCommand != null) this.DebuggerStepIntoCommand.RaiseCanExecuteChanged();
			if (this.DebuggerStepOutCommand != null) this.DebuggerStepOutCommand.RaiseCanExecuteChanged();
			if (this.DebuggerStepOverCommand != null) this.DebuggerStepOverCommand.RaiseCanExecuteChanged();
			if (this.DebuggerStopCommand != null) this.DebuggerStopCommand.RaiseCanExecuteChanged();
			if (this.DebuggerToggleBreakpointCommand != null) this.DebuggerToggleBreakpointCommand.RaiseCanExecuteChanged();
			if (this.DebuggerViewMatchCommand != null) this.DebuggerViewMatchCommand.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// Views the selected match.
		/// </summary>
		private void ViewSelectedMatch() {
			if ((this.selectedMatch != null) && (this.selectedMatch.Node != null) && (this.selectedMatch.Node.StartOffset.HasValue) && (this.selectedMatch.Node.EndOffset.HasValue)) {
				this.View.SelectInputEditor(new TextRange(this.selectedMatch.Node.StartOffset.Value, this.selectedMatch.Node.EndOffset.Value), true);
			}
		}

		/// <summary>
		/// Gets a collection of <see cref="MatchConditionViewModel"/> instances.
		/// </summary>
		public IList<MatchConditionViewModel> Conditions {
			get {
				return conditions;
			}
			private set {
				conditions = value;
				this.OnPropertyChanged("Conditions");
			}
		}

		/// <summary>
		/// Gets the command that can close the assembly.
		/// </summary>
		public DelegateCommand<object> DebuggerCloseAssemblyCommand { get; private set; }

		/// <summary>
		/// Gets the command that can open an assembly.
		/// </summary>
		public DelegateCommand<object> DebuggerOpenAssemblyCommand { get; private set; }

		/// <summary>
		/// Gets the command that can refresh an assembly.
		/// </summary>
		public DelegateCommand<object> DebuggerRefreshAssemblyCommand { get; private set; }

		/// <summary>
		/// Gets the command that can show the next element.
		/// </summary>
		public DelegateCommand<object> DebuggerShowNextCommand { get; private set; }

		/// <summary>
		/// Gets the command that can start the parser.
		/// </summary>
		public DelegateCommand<object> DebuggerStartCommand { get; private set; }

		/// <summary>
		/// Gets the command that can step into the parser.
		/// </summary>
		public DelegateCommand<object> DebuggerStepIntoCommand { get; private set; }

		/// <summary>
		/// Gets the command that can step out of the parser.
		/// </summary>
		public DelegateCommand<object> DebuggerStepOutCommand { get; private set; }

		/// <summary>
		/// Gets the command that can step over in the parser.
		/// </summary>
		public DelegateCommand<object> DebuggerStepOverCommand { get; private set; }

		/// <summary>
		/// Gets the command that can stop the parser.
		/// </summary>
		public DelegateCommand<object> DebuggerStopCommand { get; private set; }

		/// <summary>
		/// Gets the command that can toggle a breakpoint on a non terminal.
		/// </summary>
		public DelegateCommand<object> DebuggerToggleBreakpointCommand { get; private set; }

		/// <summary>
		/// Gets the command that can view the next match.
		/// </summary>
		public DelegateCommand<object> DebuggerViewMatchCommand { get; private set; }

		/// <summary>
		/// Gets and sets the EBNF text.
		/// </summary>
		public string EbnfText {
			get {
				return ebnfText;
			}
			set {
				if (ebnfText == value) return;
				ebnfText = value;
				this.OnPropertyChanged("EbnfText");
			}
		}

		/// <summary>
		/// Gets and sets the input text.
		/// </summary>
		public string InputText {
			get {
				return inputText;
			}
			set {
				if (inputText == value) return;
				inputText = value;
				// Every text change is pushed to the debugger at once, so the next start parses
				// the current text.
				debugger.SetText(inputText);
				this.OnPropertyChanged("InputText");
			}
		}

		/// <summary>
		/// Gets the look ahead token.
		/// </summary>
		public object LookAheadToken {
			get {
				return lookAheadToken;
			}
			set {
				// This compares by reference because the field is an object; two equal strings
				// that are distinct instances still raise the change.
				if (lookAheadToken == value) return;
				lookAheadToken = value;
				this.OnPropertyChanged("LookAheadToken");
			}
		}

		/// <summary>
		/// Gets a collection of <see cref="AstNodeMatchViewModel"/> instances.
		/// </summary>
		public IList<AstNodeMatchViewModel> Matches {
			get {
				return matches;
			}
			private set {
				matches = value;
				this.OnPropertyChanged("Matches");
			}
		}

		/// <summary>
		/// Gets a collection of <see cref="NonTerminalViewModel"/> instances.
		/// </summary>
		public IList<NonTerminalViewModel> NonTerminals {
			get {
				return nonTerminals;
			}
			private set {
				nonTerminals = value;
				this.OnPropertyChanged("NonTerminals");
			}
		}

		/// <summary>
		/// Gets a collection of <see cref="NonTerminalViewModel"/> instances.
		/// </summary>
		public IList<NonTerminalViewModel> NonTerminalStack {
			get {
				return nonTerminalStack;
			}
			private set {
				nonTerminalStack = value;
				this.OnPropertyChanged("NonTerminalStack");
			}
		}

		/// <summary>
		/// Called when the language project has changed.
		/// </summary>
		protected override void OnLanguageProjectChanged() {
			// Switching projects reloads whatever parser the new project recorded, or leaves the
			// debugger closed if it has none.
			if (debugger != null) RefreshAssembly();
		}

		/// <summary>
		/// Called when the value of the <see cref="ViewModelBase.View"/><c>.IsActive</c> property has changed.
		/// </summary>
		protected override void OnViewIsActiveChanged() {
			base.OnViewIsActiveChanged();
			// Only the active debugger window's commands respond to the shared composite commands.
			this.DebuggerCloseAssemblyCommand.IsActive = this.View.IsActive;
			this.DebuggerOpenAssemblyCommand.IsActive = this.View.IsActive;
			this.DebuggerRefreshAssemblyCommand.IsActive = this.View.IsActive;
			this.DebuggerShowNextCommand.IsActive = this.View.IsActive;
			this.DebuggerStartCommand.IsActive = this.View.IsActive;
			this.DebuggerStepIntoCommand.IsActive = this.View.IsActive;
			this.DebuggerStepOutCommand.IsActive = this.View.IsActive;
			this.DebuggerStepOverCommand.IsActive = this.View.IsActive;
			this.DebuggerStopCommand.IsActive = this.View.IsActive;
			this.DebuggerToggleBreakpointCommand.IsActive = this.View.IsActive;
			this.DebuggerViewMatchCommand.IsActive = this.View.IsActive;
			RibbonViewModel ribbonViewModel = this.Container.Resolve<RibbonViewModel>();
			// The ribbon keeps its debugger tab when the window is selected but not focused.
			if (ribbonViewModel != null) ribbonViewModel.IsDebuggerActive = this.View.IsActive || this.View.IsSelected;
		}

		/// <summary>
		/// Gets a collection of <see cref="ParseErrorViewModel"/> instances.
		/// </summary>
		public IList<ParseErrorViewModel> ParseErrors {
			get {
				return parseErrors;
			}
			private set {
				parseErrors = value;
				this.OnPropertyChanged("ParseErrors");
			}
		}

		/// <summary>
		/// Gets and sets the selected <see cref="AstNodeMatchViewModel"/> instance.
		/// </summary>
		public AstNodeMatchViewModel SelectedMatch {
			get {
				return selectedMatch;
			}
			set {
				if (selectedMatch == value) return;
				selectedMatch = value;
				this.OnPropertyChanged("SelectedMatch");
			}
		}

		/// <summary>
		/// Gets and sets the selected <see cref="NonTerminalViewModel"/> instance.
		/// </summary>
		public NonTerminalViewModel SelectedNonTerminal {
			get {
				return selectedNonTerminal;
			}
			set {
				if (selectedNonTerminal == value) return;
				selectedNonTerminal = value;
				this.OnPropertyChanged("SelectedNonTerminal");
				// Toggle Breakpoint needs a selected non-terminal
				if (this.DebuggerToggleBreakpointCommand != null) this.DebuggerToggleBreakpointCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// Gets a collection of <see cref="TerminalViewModel"/> instances.
		/// </summary>
		public IList<TerminalViewModel> Terminals {
			get {
				return terminals;
			}
			private set {
				terminals = value;
				this.OnPropertyChanged("Terminals");
			}
		}

		/// <summary>
		/// Gets the name of the view.
		/// </summary>
		protected override string ViewName {
			get {
				return "LLParserDebugger";
			}
		}

		/// <summary>
		/// Provides a wrapper around an AST node.
		/// </summary>
		public class AstNodeViewModel {

			/// <summary>
			/// Initializes a new instance of the <see cref="AstNodeViewModel"/> class.
			/// </summary>
			/// <param name="node">The AST node being wrapped.</param>
			public AstNodeViewModel(IDebuggableAstNode node) {
				if (node == null) throw new ArgumentNullException("node");
				this.EndOffset = node.EndOffset;
				this.StartOffset = node.StartOffset;
				// Tabs become four spaces so the tree layout lines up the same in any display.
				this.TreeString = (node.TreeString ?? string.Empty).Replace("\t", new string(' ', 4));
				this.Value = node.Value;
			}

			/// <summary>
			/// Gets the offset at which the node ends.
			/// </summary>
			public int? EndOffset { get; private set; }

			/// <summary>
			/// Gets the offset at which the node starts.
			/// </summary>
			public int? StartOffset { get; private set; }

			/// <summary>
			/// Gets a formatted <see cref="string"/> representing the tree-layout of the node.
			/// </summary>
			public string TreeString { get; private set; }

			/// <summary>
			/// Gets the value of the node.
			/// </summary>
			public string Value { get; private set; }
		}

		/// <summary>
		/// Provides a wrapper around a match.
		/// </summary>
		public class AstNodeMatchViewModel {

			/// <summary>
			/// Initializes a new instance of the <see cref="AstNodeMatchViewModel"/> class.
			/// </summary>
			/// <param name="match">The match being wrapped.</param>
			public AstNodeMatchViewModel(IDebuggableAstNodeMatch match) {
				if (match == null) throw new ArgumentNullException("match");
				this.Label = match.Label;
				this.Node = new AstNodeViewModel(match.Node);
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="AstNodeMatchViewModel"/> class.
			/// </summary>
			/// <param name="node">The node being wrapped.</param>
			public AstNodeMatchViewModel(IDebuggableAstNode node) {
				if (node == null) throw new ArgumentNullException("node");
				this.Node = new AstNodeViewModel(node);
			}

			/// <summary>
			/// Gets or sets the index of the item.
			/// </summary>
			public int Index { get; set; }

			/// <summary>
			/// Gets or sets the label of the item.
			/// </summary>
			public string Label { get; set; }

			/// <summary>
			/// Gets the node.
			/// </summary>
			public AstNodeViewModel Node { get; private set; }
		}

		/// <summary>
		/// Provides a code layout-wrapper around an <see cref="IMatchCondition"/> instance.
		/// </summary>
		public class MatchConditionViewModel {

			/// <summary>
			/// Gets or sets the description.
			/// </summary>
			public string Description { get; set; }
		}

		/// <summary>
		/// Provides a code layout-wrapper around an <see cref="NonTerminal"/> instance.
		/// </summary>
		public class NonTerminalViewModel {

			/// <summary>
			/// Gets or sets the index of the item.
			/// </summary>
			public int Index { get; set; }

			/// <summary>
			/// Gets the key.
			/// </summary>
			public string Key { get { return (this.NonTerminal != null) ? this.NonTerminal.Key : null; } }

			/// <summary>
			/// Gets or sets the non terminal.
			/// </summary>
			public IDebuggableNonTerminal NonTerminal { get; set; }
		}

		/// <summary>
		/// Provides a wrapper around a parse error.
		/// </summary>
		public class ParseErrorViewModel {

			/// <summary>
			/// Initializes a new instance of the <see cref="ParseErrorViewModel"/> class.
			/// </summary>
			/// <param name="parseError">The parse error being wrapped.</param>
			public ParseErrorViewModel(IParseError parseError) {
				if (parseError == null) throw new ArgumentNullException("parseError");
				this.Description = parseError.Description;
				this.PositionRange = parseError.PositionRange;
			}

			/// <summary>
			/// Gets the description.
			/// </summary>
			public string Description { get; private set; }

			/// <summary>
			/// Gets the position range.
			/// </summary>
			public TextPositionRange PositionRange { get; private set; }
		}

		/// <summary>
		/// Provides a code layout-wrapper around an <see cref="Terminal"/> instance.
		/// </summary>
		public class TerminalViewModel {

			/// <summary>
			/// Gets the error alias.
			/// </summary>
			public string ErrorAlias { get { return (this.Terminal != null) ? this.Terminal.ErrorAlias : null; } }

			/// <summary>
			/// Gets the identifier.
			/// </summary>
			public int? Id { get { return (this.Terminal != null) ? this.Terminal.Id : null; } }

			/// <summary>
			/// Gets the key.
			/// </summary>
			public string Key { get { return (this.Terminal != null) ? this.Terminal.Key : null; } }

			/// <summary>
			/// Gets or sets the terminal.
			/// </summary>
			public IDebuggableTerminal Terminal { get; set; }
		}
	}
}
