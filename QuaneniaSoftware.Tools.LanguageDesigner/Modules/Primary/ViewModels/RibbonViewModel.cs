using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Ribbon.Input;
using QuaneniaSoftware.Windows.DocumentManagement;
using QuaneniaSoftware.Windows.Themes;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Services;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;
using QuaneniaSoftware.Properties;
using QuaneniaSoftware.Text.LanguageSerialization;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Commands;
using Unity;
using System.Windows;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {

	/// <summary>
	/// Represents the view model for the <see cref="RibbonView"/>.
	/// </summary>
	public class RibbonViewModel : ViewModelBase<RibbonView> {

		// Fields
		private bool						isDebuggerActive;

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public RibbonViewModel(IUnityContainer container) 
			: base(container, new RibbonView()) {

			// Create commands			
			this.ApplicationExitCommand = new DelegateCommand<object>(OnApplicationExitCommandExecute);
			// Commands passed IsLanguageProjectOpen are enabled only while a project is loaded.
			// OnLanguageProjectChangedEvent re-queries them when that changes.
			this.BuildProjectCommand = new DelegateCommand<object>(OnBuildProjectCommandExecute, this.IsLanguageProjectOpen);
			this.CloseAllCodeDocumentsCommand = new DelegateCommand<object>(OnCloseAllCodeDocumentsCommandExecute, OnCloseAllCodeDocumentsCommandCanExecute);
			this.CloseAllDocumentsCommand = new DelegateCommand<object>(OnCloseAllDocumentsCommandExecute);
			this.CloseDocumentCommand = new DelegateCommand<object>(OnCloseDocumentCommandExecute, OnCloseDocumentCommandCanExecute);
			this.CloseLanguageProjectCommand = new DelegateCommand<object>(OnCloseLanguageProjectCommandExecute, this.IsLanguageProjectOpen);
			this.ImportLanguageDefinitionCommand = new DelegateCommand<object>(OnImportLanguageDefinitionCommandExecute);			
			this.NewLanguageProjectCommand = new DelegateCommand<object>(OnNewLanguageProjectCommandExecute);
			this.OpenLanguageProjectCommand = new DelegateCommand<object>(OnOpenLanguageProjectCommandExecute);
			this.OpenViewModelCommand = new DelegateCommand<object>(OnOpenViewModelCommandExecute, this.IsLanguageProjectOpen);
			this.SaveLanguageProjectCommand = new DelegateCommand<object>(OnSaveLanguageProjectCommandExecute, this.IsLanguageProjectOpen);
			this.SaveAsLanguageProjectCommand = new DelegateCommand<object>(OnSaveAsLanguageProjectCommandExecute, this.IsLanguageProjectOpen);
			// These take ICheckableCommandParameter so that CanExecute can also set the check
			// state of each ribbon item.
			this.SetGenerationOutputLanguageCommand = new DelegateCommand<ICheckableCommandParameter>(OnSetGenerationOutputLanguageCommandExecute, OnSetGenerationOutputLanguageCommandCanExecute);
			this.SetThemeCommand = new DelegateCommand<ICheckableCommandParameter>(OnSetThemeCommandExecute, OnSetThemeCommandCanExecute);

			// Register commands with command shortcuts
			Commands.OpenLanguageProject.RegisterCommand(this.OpenLanguageProjectCommand);

			// Register shortcut keys
			var shell = container.Resolve<Shell>();
			// The shortcuts are bound on the shell window so that they work wherever focus is
			// inside it. Each one still respects its command's CanExecute.
			shell.InputBindings.Add(new KeyBinding(this.BuildProjectCommand, new KeyGesture(System.Windows.Input.Key.B, ModifierKeys.Control | ModifierKeys.Shift)));
			shell.InputBindings.Add(new KeyBinding(this.CloseDocumentCommand, new KeyGesture(System.Windows.Input.Key.W, ModifierKeys.Control)));
			shell.InputBindings.Add(new KeyBinding(this.NewLanguageProjectCommand, new KeyGesture(System.Windows.Input.Key.N, ModifierKeys.Control)));
			shell.InputBindings.Add(new KeyBinding(this.OpenLanguageProjectCommand, new KeyGesture(System.Windows.Input.Key.O, ModifierKeys.Control)));
			shell.InputBindings.Add(new KeyBinding(this.SaveLanguageProjectCommand, new KeyGesture(System.Windows.Input.Key.S, ModifierKeys.Control)));

			// Subscribe to events
			var eventAggregator = Container.Resolve<IEventAggregator>();
			var appShutdownEvent = eventAggregator.GetEvent<AppShutdownEvent>();
			// Handlers run on the UI thread because they touch command state. Passing false keeps
			// a weak reference, so the subscription does not keep this view model alive.
			appShutdownEvent.Subscribe(OnAppShutdownEvent, ThreadOption.UIThread, false);
			var documentClosedEvent = eventAggregator.GetEvent<DocumentClosedEvent>();
			// Opening and closing documents both update whether there are documents and code
			// documents to close.
			documentClosedEvent.Subscribe(OnDocumentOpenedClosedEvent, ThreadOption.UIThread, false);
			var documentOpenedEvent = eventAggregator.GetEvent<DocumentOpenedEvent>();
			documentOpenedEvent.Subscribe(OnDocumentOpenedClosedEvent, ThreadOption.UIThread, false);
			var languageProjectChangedEvent = eventAggregator.GetEvent<LanguageProjectChangedEvent>();
			languageProjectChangedEvent.Subscribe(OnLanguageProjectChangedEvent, ThreadOption.UIThread, false);

			// Reopen the last open project on startup
			if (
				(Settings.Default.ReopenLastProjectOnStartup) &&
				(!string.IsNullOrEmpty(Settings.Default.LastProject)) &&
				(System.IO.File.Exists(Settings.Default.LastProject))
			)
				this.OpenLanguageProjectCommand.Execute(Settings.Default.LastProject);
		}

		/// <summary>
		/// Gets a boolean indicating if a language project is currently open.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private bool IsLanguageProjectOpen(object parameter) {
			// AppSettings is resolved on every call, so this always reflects the current project.
			var settings = Container.Resolve<AppSettings>();
			return settings.LanguageProject != null;
		}

		/// <summary>
		/// Called when the ApplicationExitCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnApplicationExitCommandExecute(object parameter) {
			var shell = Container.Resolve<Shell>();
			if (shell != null)
				shell.Close();
		}

		/// <summary>
		/// Called when the BuildProjectCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnBuildProjectCommandExecute(object parameter) {
			this.BuildProject(true);
		}

		/// <summary>
		/// Determines if the CloseAllCodeDocumentsCommand can be executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command execution.</param>
		/// <returns>
		/// Returns a value indicating whether the command can be executed.
		/// </returns>
		private bool OnCloseAllCodeDocumentsCommandCanExecute(object parameter) {
			var dockSiteViewModel = Container.Resolve<DockSiteViewModel>();
			return dockSiteViewModel.HasOpenCodeDocuments;
		}

		/// <summary>
		/// Called when the CloseAllCodeDocumentsCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnCloseAllCodeDocumentsCommandExecute(object parameter) {
			var dockSiteViewModel = Container.Resolve<DockSiteViewModel>();
			dockSiteViewModel.CloseAllCodeDocuments();
		}

		/// <summary>
		/// Called when the CloseAllDocumentsCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnCloseAllDocumentsCommandExecute(object parameter) {
			var dockSiteViewModel = Container.Resolve<DockSiteViewModel>();
			dockSiteViewModel.CloseAllDocuments();
		}

		/// <summary>
		/// Determines if the CloseDocumentCommand can be executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command execution.</param>
		/// <returns>
		/// Returns a value indicating whether the command can be executed.
		/// </returns>
		private bool OnCloseDocumentCommandCanExecute(object parameter) {
			var dockSiteViewModel = Container.Resolve<DockSiteViewModel>();
			return dockSiteViewModel.HasOpenDocuments;
		}

		/// <summary>
		/// Called when the CloseDocumentCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnCloseDocumentCommandExecute(object parameter) {
			var dockSiteViewModel = Container.Resolve<DockSiteViewModel>();
			dockSiteViewModel.CloseDocument();
		}

		/// <summary>
		/// Called when the CloseLanguageProjectCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnCloseLanguageProjectCommandExecute(object parameter) {
			var settings = Container.Resolve<AppSettings>();
			// Returns before any change if the user cancels or the save fails. The confirmation
			// must come before documents are closed and the project is cleared.
			if (!this.ValidateCloseLanguageProject()) return;

			this.CloseAllDocumentsCommand.Execute(null);

			// The project is cleared before LanguageProjectChangedEvent is published, so handlers
			// calling IsLanguageProjectOpen see that no project is open.
			settings.LanguageProject = null;

			var shell = Container.Resolve<Shell>();
			shell.DocumentName = null;
			// Clearing LastProject stops the closed project from being reopened at the next
			// startup.
			Settings.Default.LastProject = null;

			this.UpdateStatus(null);

			var eventAggregator = Container.Resolve<IEventAggregator>();
			var documentManagementNotificationService = eventAggregator.GetEvent<LanguageProjectChangedEvent>();
			// Listeners, including this class, refresh the commands that depend on whether a
			// project is open.
			documentManagementNotificationService.Publish(null);
		}

		/// <summary>
		/// Called when the ImportLanguageDefinitionCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnImportLanguageDefinitionCommandExecute(object parameter) {
			this.ImportLanguageDefinition();
		}

		/// <summary>
		/// Called when the NewLanguageProjectCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnNewLanguageProjectCommandExecute(object parameter) {
			this.NewLanguageProject();
		}

		/// <summary>
		/// Called when the OpenLanguageProjectCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnOpenLanguageProjectCommandExecute(object parameter) {
			this.OpenLanguageProject(parameter);
		}

		/// <summary>
		/// Called when the OpenViewModelCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnOpenViewModelCommandExecute(object parameter) {
			// The parameter must be a Type. Anything else does nothing. Resolution failures are
			// shown to the user instead of being thrown.
			var viewModelType = parameter as Type;
			if (viewModelType != null)
				try {
					var viewModel = Container.Resolve(viewModelType) as IDockingWindowViewModel;
					// Types that do not resolve to an IDockingWindowViewModel are ignored.
					if (viewModel != null)
						viewModel.Activate(true);
				}	catch (Exception ex) {
					var dialogManager = Container.Resolve<IDialogManagerService>();
					dialogManager.ShowExceptionBox(ex, "Open Window Error");
				}
		}

		/// <summary>
		/// Called when the SaveAsLanguageProjectCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnSaveAsLanguageProjectCommandExecute(object parameter) {
			this.SaveAsLanguageProject(parameter);
		}

		/// <summary>
		/// Called when the SaveLanguageProjectCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnSaveLanguageProjectCommandExecute(object parameter) {
			this.SaveLanguageProject(parameter);
		}

		/// <summary>
		/// Determines if the SetGenerationOutputLanguageCommand can be executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command execution.</param>
		/// <returns>
		/// Returns a value indicating whether the command can be executed.
		/// </returns>
		private bool OnSetGenerationOutputLanguageCommandCanExecute(ICheckableCommandParameter parameter) {
			var settings = Container.Resolve<AppSettings>();
			var languageProject = settings.LanguageProject;
			if (languageProject != null) {
				parameter.Handled = true;
				// The check mark follows the project's output language, so a ribbon item is
				// checked only when its Tag string equals OutputLanguageKey. Setting Handled tells
				// the ribbon to use this IsChecked value.
				parameter.IsChecked = (languageProject.OutputLanguageKey == parameter.Tag as string);
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Called when the SetGenerationOutputLanguageCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnSetGenerationOutputLanguageCommandExecute(ICheckableCommandParameter parameter) {
			var settings = Container.Resolve<AppSettings>();
			var languageProject = settings.LanguageProject;
			if (languageProject != null) {
				languageProject.OutputLanguageKey = parameter.Tag as string;
				// Re-queries CanExecute so every output-language item recomputes its check mark
				// and only the chosen one stays checked.
				this.SetGenerationOutputLanguageCommand.RaiseCanExecuteChanged();

				// The choice is also stored in user settings so that NewLanguageProject can start
				// a new project with the same output language.
				Settings.Default.OutputLanguageKey = parameter.Tag as string;

				// Simulates a lexer change event to reset caches with the new output language
				RaiseLexerChangedEvent();
			}

		}

		/// <summary>
		/// Determines if the SetThemeCommand can be executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command execution.</param>
		/// <returns>
		/// Returns a value indicating whether the command can be executed.
		/// </returns>
		private bool OnSetThemeCommandCanExecute(ICheckableCommandParameter parameter) {
			parameter.Handled = true;
			// A theme item is checked when its Tag matches the current theme name. Themes do not
			// depend on a project, so this always returns true.
			parameter.IsChecked = (ThemeManager.CurrentTheme == parameter.Tag as string);
			return true;
		}

		/// <summary>
		/// Called when the SetThemeCommand is executed.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private void OnSetThemeCommandExecute(ICheckableCommandParameter parameter) {
			ThemeManager.CurrentTheme = parameter.Tag as string;
			Settings.Default.Theme = ThemeManager.CurrentTheme;
			// Re-queries CanExecute so the previously checked theme item is unchecked and the new
			// one is checked.
			this.SetThemeCommand.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// Adds the specified path to the recent documents list.
		/// </summary>
		/// <param name="path">The document path.</param>
		private void AddRecentDocument(string path) {
			Uri uri;
			try {
				// Paths that Uri cannot parse are skipped, and nothing is added to the recent
				// list.
				uri = new Uri(path);
			} catch { return; }
			this.RecentProjectManager.NotifyDocumentOpened(uri);
			// The recent list is saved right away, not only at shutdown.
			this.SaveRecentProjects();
		}

		/// <summary>
		/// Builds the current project.
		/// </summary>
		internal bool BuildProject(bool activateErrorList) {
			var settings = Container.Resolve<AppSettings>();
			var project = settings.LanguageProject;
			if (project == null) return false;

			this.UpdateStatus("Building project...");
			project.Validate();

			// Validation results are counted by level: Error, Warning and Information. Only errors
			// make the build fail; warnings and messages still count as a successful build.
			int errorCount = project.ValidationErrors.Count((error) => error.Level == QuaneniaSoftware.Text.Parsing.ParseErrorLevel.Error);
			int warningCount = project.ValidationErrors.Count((error) => error.Level == QuaneniaSoftware.Text.Parsing.ParseErrorLevel.Warning);
			int messageCount = project.ValidationErrors.Count((error) => error.Level == QuaneniaSoftware.Text.Parsing.ParseErrorLevel.Information);
			var stringBuilder = new System.Text.StringBuilder();

			// Builds a suffix such as " (2 errors, 1 warning, 3 messages)". Zero counts are left
			// out, a count of one drops the plural "s", and when all three counts are zero the
			// suffix is empty. For example, 0 errors, 1 warning and 2 messages give " (1 warning,
			// 2 messages)".
			if (errorCount + warningCount + messageCount > 0) {
				stringBuilder.Append(" (");
				if (errorCount > 0) {
					stringBuilder.Append(errorCount);
					stringBuilder.Append(" error");

					if (errorCount > 1)
						stringBuilder.Append("s");
				}
				if (warningCount > 0) {
					// A comma goes before the warnings only when errors were written first.
					if (errorCount > 0)
						stringBuilder.Append(", ");

					stringBuilder.Append(warningCount);
					stringBuilder.Append(" warning");
					
					if (warningCount > 1)
						stringBuilder.Append("s");
				}
				if (messageCount > 0) {
					// A comma goes before the messages only when errors or warnings were written
					// first.
					if (errorCount + warningCount > 0)
						stringBuilder.Append(", ");
					
					stringBuilder.Append(messageCount);
					stringBuilder.Append(" message");
					
					if (messageCount > 1)
						stringBuilder.Append("s");
				}
				stringBuilder.Append(")");
			}

			if (errorCount > 0)
				this.UpdateStatus(string.Format("Build failed at {0}{1}", DateTime.Now.ToLongTimeString(), stringBuilder));
			else
				this.UpdateStatus(string.Format("Build successful at {0}{1}", DateTime.Now.ToLongTimeString(), stringBuilder));

			var eventAggregator = Container.Resolve<IEventAggregator>();
			var documentManagementNotificationService = eventAggregator.GetEvent<LanguageProjectBuildEvent>();
			// Listeners are told a build finished even when it failed, so they can refresh from
			// the new ValidationErrors.
			documentManagementNotificationService.Publish(null);

			// The error list is brought forward only when the caller asks for it and the build
			// produced at least one entry of any level.
			if (activateErrorList && project.ValidationErrors.Count > 0) {
				var errorListViewModel = Container.Resolve<ErrorListViewModel>();
				if (errorListViewModel != null)
					errorListViewModel.Activate(true);
			}

			// Returns true when there are no errors, even if warnings or messages remain.
			return errorCount == 0;
		}

		/// <summary>
		/// Imports a language definition.
		/// </summary>
		internal void ImportLanguageDefinition() {
			var settings = Container.Resolve<AppSettings>();
			if (!this.ValidateCloseLanguageProject()) return;

			var dialog = new Microsoft.Win32.OpenFileDialog();
			dialog.CheckFileExists = true;
			dialog.Title = "Import SyntaxEditor 4.0 Definition";
			dialog.Filter = "SyntaxEditor 4.0 XML definition files (*.xml)|*.xml|All files (*.*)|*.*";
			bool? result = dialog.ShowDialog(Container.Resolve<Shell>());
			// Returns on Cancel, on closing the dialog, and on a null result.
			if (!result.GetValueOrDefault() || !result.HasValue) return;

			// Close all documents
			this.CloseAllDocumentsCommand.Execute(null);

			LanguageProject project = null;
			try {

				var importer = new LanguageProjectSerializer();
				project = importer.ImportFromFile(dialog.FileName);
				// A null result from the serializer is reported as a warning. The current project
				// has already been confirmed for closing, but it is not replaced.
				if (project == null) {
					MessageBox.Show("No language definition was able to be imported.", "Import Error", MessageBoxButton.OK, MessageBoxImage.Warning);
					return;
				}

        // An imported project is given a .langproj name next to the source XML file. For example,
        // C:\Defs\Foo.xml becomes C:\Defs\Foo.langproj. The file is not written here.
        project.Filename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(dialog.FileName)), System.IO.Path.GetFileNameWithoutExtension(dialog.FileName) + ".langproj");

			}
			catch (System.Security.SecurityException ex) {
				// A SecurityException gets its own message with advice about permissions. Any
				// other failure gets the general message below.
				MessageBox.Show("This application doesn't have the proper security permissions to import the language definition from its current location.  Please either run the Language Designer as an Administrator or move the language definition to another location that doesn't require admin privileges and see if that helps:\r\n" + ex.Message, "Import Error", MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}
			catch (Exception ex) {
				MessageBox.Show("An error occurred while importing the language definition:\r\n" + ex.Message, "Import Error", MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}

			// Update the LanguageProject property
			settings.LanguageProject = project;

			// Set the document name
		  var shell = Container.Resolve<Shell>();
			shell.DocumentName = System.IO.Path.GetFileName(project.Filename);
			// LastProject is cleared because the .langproj file may not exist yet, so it should
			// not be reopened on startup.
			Settings.Default.LastProject = null;

			this.UpdateStatus(null);

			// Notify that the language project was opened
			var eventAggregator = Container.Resolve<IEventAggregator>();
			var documentManagementNotificationService = eventAggregator.GetEvent<LanguageProjectChangedEvent>();
			documentManagementNotificationService.Publish(null);
		}

		/// <summary>
		/// Creates a new project.
		/// </summary>
		internal void NewLanguageProject() {
			var settings = Container.Resolve<AppSettings>();
			if (!this.ValidateCloseLanguageProject()) return;

			// Close all documents
			this.CloseAllDocumentsCommand.Execute(null);

			// Preserve the current output language
			string outputLanguageKey = Settings.Default.OutputLanguageKey;

			// Create a new project
			settings.LanguageProject = new LanguageProject();
			settings.LanguageProject.LanguageKey = "MyLanguage";
			settings.LanguageProject.LanguageDescription = "My Language";
			settings.LanguageProject.OutputLanguageKey = outputLanguageKey;
			settings.LanguageProject.OutputNamespaceName = "MyCompanyName.Text.Languages.MyLanguage";
			
			var shell = Container.Resolve<Shell>();
			shell.DocumentName = null;
			Settings.Default.LastProject = null;

			// Update status
			this.UpdateStatus(null);

			// Notify that the language project was opened
			var eventAggregator = Container.Resolve<IEventAggregator>();
			var documentManagementNotificationService = eventAggregator.GetEvent<LanguageProjectChangedEvent>();
			documentManagementNotificationService.Publish(null);

			// Edit the project properties
			this.OpenViewModelCommand.Execute(typeof(LanguageGeneralViewModel));
		}

	  /// <summary>
	  /// Called when the app is shutting down.
	  /// </summary>
	  /// <param name="parameter">A parameter that was passed from the sender.</param>
	  private void OnAppShutdownEvent(object parameter) {
		  // Save recent documents
		  this.SaveRecentProjects();
	  }

		/// <summary>
		/// Called when the document closed or the document opened event is published.
		/// </summary>
		/// <param name="parameter">A parameter that was passed from the sender.</param>
		private void OnDocumentOpenedClosedEvent(object parameter) {
			this.CloseAllCodeDocumentsCommand.RaiseCanExecuteChanged();
			this.CloseDocumentCommand.RaiseCanExecuteChanged();
		}

	  /// <summary>
	  /// Called when the language project changed event is published.
	  /// </summary>
	  /// <param name="parameter">A parameter that was passed from the sender.</param>
	  private void OnLanguageProjectChangedEvent(object parameter) {
			// These commands depend on IsLanguageProjectOpen and are re-queried whenever the
			// project changes.
			this.BuildProjectCommand.RaiseCanExecuteChanged();
			this.CloseLanguageProjectCommand.RaiseCanExecuteChanged();
			this.OpenViewModelCommand.RaiseCanExecuteChanged();
			this.SaveAsLanguageProjectCommand.RaiseCanExecuteChanged();
			this.SaveLanguageProjectCommand.RaiseCanExecuteChanged();
			this.SetGenerationOutputLanguageCommand.RaiseCanExecuteChanged();
	  }

		/// <summary>
		/// Opens the specified project.  Prompts for a project to open if a parameter isn't passed in or the project cannot be opened.
		/// </summary>
		/// <param name="parameter">An empty parameter or the path to a project.</param>
		internal void OpenLanguageProject(object parameter) {
			var settings = Container.Resolve<AppSettings>();
			if (!this.ValidateCloseLanguageProject()) return;

			// Get the path
			string path = parameter as string;

			// The parameter could have been the project itself, check to see if the project is still there
			if ((!string.IsNullOrEmpty(path)) && (!System.IO.File.Exists(path))) {
				// No, remove it from the recent list
				for (int index = this.RecentProjectManager.Documents.Count - 1; index >= 0; index--)
					if (this.RecentProjectManager.Documents[index].Location.LocalPath == path)
						this.RecentProjectManager.Documents.RemoveAt(index);
			}

			// Get the path
			if ((string.IsNullOrEmpty(path)) || (!System.IO.File.Exists(path))) {

				// Show the dialog
				var dialog = new Microsoft.Win32.OpenFileDialog();
				dialog.CheckFileExists = true;
				dialog.Title = "Open Language Project";
				dialog.Filter = "Language project files (*.langproj)|*.langproj|All files (*.*)|*.*";
				bool? result = dialog.ShowDialog(Container.Resolve<Shell>());
				if (!result.GetValueOrDefault() || !result.HasValue) return;

				path = dialog.FileName;
			}

			// Close all documents
			this.CloseAllDocumentsCommand.Execute(null);

			LanguageProject project = null;
			try {

				var importer = new LanguageProjectSerializer();
				project = importer.LoadFromFile(path);
				if (project == null) {
					MessageBox.Show("No language project was able to be loaded.", "Load Error", MessageBoxButton.OK, MessageBoxImage.Warning);
					return;
				}

				// The loaded project records the path it was read from, which is the path later
				// saves use.
				project.Filename = path;

			} catch (Exception ex) {
				MessageBox.Show("An error occurred while loading the language project:\r\n" + ex.Message, "Load Error", MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}

			// Update the LanguageProject property
			settings.LanguageProject = project;

			// Add to the recent documents list
			this.AddRecentDocument(project.Filename);

			var shell = Container.Resolve<Shell>();
			shell.DocumentName = System.IO.Path.GetFileName(project.Filename);
			// LastProject is only set for a project that loaded successfully, which makes it a
			// candidate for reopening on startup.
			Settings.Default.LastProject = project.Filename;

			// Update status
			this.UpdateStatus(null);

			// Notify that the language project was opened
			var eventAggregator = Container.Resolve<IEventAggregator>();
			var documentManagementNotificationService = eventAggregator.GetEvent<LanguageProjectChangedEvent>();
			documentManagementNotificationService.Publish(null);
		}		

		/// <summary>
		/// Raises the LanguageProjectLexerChanged event.
		/// </summary>
		private void RaiseLexerChangedEvent() {
			var eventAggregator = Container.Resolve<IEventAggregator>();
			var languageProjectLexerChangedEvent = eventAggregator.GetEvent<LanguageProjectLexerChangedEvent>();
			languageProjectLexerChangedEvent.Publish(null);
		}

		/// <summary>
		/// Saves the current project with a new name as specified by the user.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private bool SaveAsLanguageProject(object parameter) {
			var settings = Container.Resolve<AppSettings>();
			var project = settings.LanguageProject;
			
			// Show the dialog
			var dialog = new Microsoft.Win32.SaveFileDialog();
			dialog.CheckPathExists = true;
			dialog.FileName = project.Filename;
			dialog.Title = "Save Language Project";
			dialog.Filter = "Language project files (*.langproj)|*.langproj|All files (*.*)|*.*";
			bool? result = dialog.ShowDialog(Container.Resolve<Shell>());
			if (!result.GetValueOrDefault() || !result.HasValue) return false;
			// The new name is kept on the project even if the save below fails.
			project.Filename = dialog.FileName;

			// Save the file
			try {
				var exporter = new LanguageProjectSerializer();
				// After a successful save, the file is added to the recent list, the window title
				// is set, and LastProject is updated.
				exporter.SaveToFile(project, project.Filename, false);

				this.AddRecentDocument(project.Filename);

				var shell = Container.Resolve<Shell>();
				shell.DocumentName = System.IO.Path.GetFileName(project.Filename);
				Settings.Default.LastProject = project.Filename;

				this.UpdateStatus(string.Format("Project saved at {0}", DateTime.Now.ToLongTimeString()));

				return true;
			} catch (Exception ex) {
				MessageBox.Show("An error occurred while saving the language project:\r\n" + ex.Message, "Save Error", MessageBoxButton.OK, MessageBoxImage.Warning);
				return false;
			}
		}

		/// <summary>
		/// Saves the current project.
		/// </summary>
		/// <param name="parameter">A parameter to use the command.</param>
		private bool SaveLanguageProject(object parameter) {
			var settings = Container.Resolve<AppSettings>();
			var project = settings.LanguageProject;

			// Check to see if the file exists
			if ((project.Filename == null) || (!System.IO.File.Exists(project.Filename))) {
				return this.SaveAsLanguageProject(parameter);
			}
			else {

				// Save the file
				try {
					var exporter = new LanguageProjectSerializer();
					exporter.SaveToFile(project, project.Filename, false);

					this.AddRecentDocument(project.Filename);

					var shell = Container.Resolve<Shell>();
					shell.DocumentName = System.IO.Path.GetFileName(project.Filename);
					Settings.Default.LastProject = project.Filename;

					this.UpdateStatus(string.Format("Project saved at {0}", DateTime.Now.ToLongTimeString()));

					return true;
				} catch (Exception ex) {
					MessageBox.Show("An error occurred while saving the language project:\r\n" + ex.Message, "Save Error", MessageBoxButton.OK, MessageBoxImage.Warning);
					return false;
				}
			}
		}

		/// <summary>
		/// Saves the recent projects list.
		/// </summary>
		private void SaveRecentProjects() {
			Settings.Default.RecentProjects = this.RecentProjectManager.Serialize();
			// Writes all user settings to disk, including theme, output language and LastProject,
			// not only the recent list.
			Settings.Default.Save();
		}

		/// <summary>
		/// Updates the status bar.
		/// </summary>
		private void UpdateStatus(string message) {
			var statusBarViewModel = this.Container.Resolve<StatusBarViewModel>();
			statusBarViewModel.Message = message;
		}

		/// <summary>
		/// Determines if the current language project can be closed.
		/// </summary>
		internal bool ValidateCloseLanguageProject() {
			var settings = Container.Resolve<AppSettings>();
			// With no project open, there is nothing to confirm.
			if (settings.LanguageProject == null) return true;

			// Asks before discarding the open project. The prompt shows the description, or the
			// key when the description is empty. Yes returns the save result, so a save that fails
			// or is cancelled keeps the project open. No allows closing without saving. Cancel, or
			// any other result, blocks the close.
			switch (MessageBox.Show(string.Format("A '{0}' language project is currently open.  Would you like to save it before closing?", string.IsNullOrEmpty(settings.LanguageProject.LanguageDescription) ? settings.LanguageProject.LanguageKey : settings.LanguageProject.LanguageDescription), "Close Current Project", MessageBoxButton.YesNoCancel, MessageBoxImage.Question)) {
				case MessageBoxResult.Yes:
					return this.SaveLanguageProject(null);
				case MessageBoxResult.No:
					return true;
			}

			return false;
		}
		
		/// <summary>
		/// Gets the ApplicationExit command.
		/// </summary>
		public DelegateCommand<object> ApplicationExitCommand { get; private set; }

		/// <summary>
		/// Gets the Build command.
		/// </summary>
		public DelegateCommand<object> BuildProjectCommand { get; private set; }

		/// <summary>
		/// Gets the CloseAllCodeDocuments command.
		/// </summary>
		public DelegateCommand<object> CloseAllCodeDocumentsCommand { get; private set; }

		/// <summary>
		/// Gets the CloseAllDocuments command.
		/// </summary>
		public DelegateCommand<object> CloseAllDocumentsCommand { get; private set; }

		/// <summary>
		/// Gets the CloseDocument command.
		/// </summary>
		public DelegateCommand<object> CloseDocumentCommand { get; private set; }

		/// <summary>
		/// Gets the CloseLanguageProject command.
		/// </summary>
		public DelegateCommand<object> CloseLanguageProjectCommand { get; private set; }
		
		/// <summary>
		/// Gets the ImportLanguageDefinitionCommand command.
		/// </summary>
		public DelegateCommand<object> ImportLanguageDefinitionCommand { get; private set; }

		/// <summary>
		/// Gets a value indicating if the debugger is active.
		/// </summary>
		public bool IsDebuggerActive {
			get {
				return this.isDebuggerActive;
			}
			set {
				// Change notification and the view callback fire only on a real change, and the
				// view is notified only when the debugger becomes active.
				if (this.isDebuggerActive == value) return;
				this.isDebuggerActive = value;
				this.OnPropertyChanged("IsDebuggerActive");

				if (this.isDebuggerActive)
					this.View.NotifyDebuggerActive();
			}
		}

		/// <summary>
		/// Gets the NewLanguageProject command.
		/// </summary>
		public DelegateCommand<object> NewLanguageProjectCommand { get; private set; }

		/// <summary>
		/// Gets the OpenLanguageProject command.
		/// </summary>
		public DelegateCommand<object> OpenLanguageProjectCommand { get; private set; }

		/// <summary>
		/// Gets the OpenViewModel command.
		/// </summary>
		public DelegateCommand<object> OpenViewModelCommand { get; private set; }

		/// <summary>
		/// Gets the recently opened projects manager.
		/// </summary>
		public RecentDocumentManager RecentProjectManager {
			get {
				// Resolved on every access, so the list always belongs to the current AppSettings
				// instance.
				var settings = Container.Resolve<QuaneniaSoftware.Tools.LanguageDesigner.AppSettings>();
				return settings.RecentProjectManager;
			}
		}

		/// <summary>
		/// Gets the SaveLanguageProject command.
		/// </summary>
		public DelegateCommand<object> SaveLanguageProjectCommand { get; private set; }

		/// <summary>
		/// Gets the SaveAsLanguageProject command.
		/// </summary>
		public DelegateCommand<object> SaveAsLanguageProjectCommand { get; private set; }

		/// <summary>
		/// Gets the SetGenerationOutputLanguage command.
		/// </summary>
		public DelegateCommand<ICheckableCommandParameter> SetGenerationOutputLanguageCommand { get; private set; }

		/// <summary>
		/// Gets the SetTheme command.
		/// </summary>
		public DelegateCommand<ICheckableCommandParameter> SetThemeCommand { get; private set; }
	}
}
