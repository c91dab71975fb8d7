namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	using QuaneniaSoftware.Text.LanguageGeneration;
	using QuaneniaSoftware.Text.LanguageSerialization;
	using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Services;
	using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;
	using Microsoft.Practices.Prism.Commands;
	using Microsoft.Practices.Prism.Events;
	using Unity;
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.IO;

	/// <summary>
	/// Represents a view model used to support the code generation configuration view.
	/// </summary>
	public class CodeGenerationConfigurationViewModel : DockingWindowViewModelBase<CodeGenerationConfigurationView> {

		private ObservableCollection<CodeFile>	codeFiles = new ObservableCollection<CodeFile>();

		/// <summary>
		/// Initializes a new instance of the <see cref="CodeGenerationConfigurationViewModel"/> class.
		/// </summary>
		/// <param name="container">An <see cref="IUnityContainer"/> instance.</param>
		/// <param name="dockSiteViewModel">A <see cref="DockSiteViewModel"/> that contains the view model.</param>
		public CodeGenerationConfigurationViewModel(IUnityContainer container, DockSiteViewModel dockSiteViewModel) : base(container, new CodeGenerationConfigurationView(dockSiteViewModel.View)) {
			
			// Initialize commands

			SelectAllCommand = new DelegateCommand<object>(this.OnSelectAllCommandExecute);
			// Shares the global Select All command; which panel it reaches is governed by
			// SelectAllCommand.IsActive, kept in step with the view in OnViewIsActiveChanged.
			Commands.SelectAll.RegisterCommand(this.SelectAllCommand);

			// Listen for requests to refresh the view model
			IEventAggregator	eventAggregator = Container.Resolve<IEventAggregator>();
			LanguageProjectBuildEvent	languageProjectBuildEvent = eventAggregator.GetEvent<LanguageProjectBuildEvent>();
			// Handlers are marshalled to the UI thread because RefreshCodeFiles edits the
			// ObservableCollection that the view is bound to.
			languageProjectBuildEvent.Subscribe(this.OnLanguageProjectBuildEvent, ThreadOption.UIThread);
			LanguageProjectLexerChangedEvent	languageProjectLexerChangedEvent = eventAggregator.GetEvent<LanguageProjectLexerChangedEvent>();
			// Switching the lexer type changes which lexer, state and token files exist, so the
			// list is rebuilt.
			languageProjectLexerChangedEvent.Subscribe(this.OnLanguageProjectLexerChangedEvent, ThreadOption.UIThread);

			// Add event handlers
			this.View.IsActiveChanged += this.OnViewIsActiveChanged;

			// Build the list of code files
			this.RefreshCodeFiles();

		}

		/// <summary>
		/// Called when the SelectAllCommand is executed.
		/// </summary>
		/// <param name="parameter">An <see cref="object"/> containing the optional parameter for the command.</param>
		private void OnSelectAllCommandExecute(object parameter) {
			this.View.OnSelectAllExecute();
		}

		/// <summary>
		/// Performs actions necessary to generate the <see cref="CodeFile"/> instances.
		/// </summary>
		/// <param name="codeFiles">An <see cref="IEnumerable{T}"/> containing the <see cref="CodeFile"/> instances.</param>
		/// <returns>The number of files that were written.</returns>
		internal int GenerateCodeFiles(IEnumerable<CodeFile> codeFiles) {
			
			AppSettings	appSettings = Container.Resolve<AppSettings>();

			int	count = 0;
			// Every file is attempted in turn; the count covers only files actually written, not
			// every file passed in.
			foreach (CodeFile codeFile in codeFiles) {
				
				string	content = null;

				// Can we use an action against an object?
				if (codeFile.GenerationAction != null) {
					content = codeFile.GenerationAction(codeFile.GenerationParameter);
				}

				// Can we use a serializer?
				else if (codeFile.Language == OutputLanguages.LangDef) {
					LanguageProjectSerializer	serializer = new LanguageProjectSerializer();
					content = serializer.SaveToString(appSettings.LanguageProject, true);
				}

				// Make sure we have the code
				if (!String.IsNullOrEmpty(content)) {
					
					// Write the string to the output file
					string	filename = Path.Combine(appSettings.LanguageProject.OutputPath, codeFile.Name + codeFile.Language.FileExtension);
					// File.CreateText overwrites any existing file of the same name, so earlier
					// output is replaced without a prompt.
					using (StreamWriter writer = File.CreateText(filename))
					{
						writer.Write(content);
						writer.Flush();
					}

					count++;
				}

			}
			return count;

		}

		/// <summary>
		/// Returns an <see cref="IEnumerable{T}"/> containing <see cref="CodeFile"/> instances ignoring previous state.
		/// </summary>
		/// <returns>An <see cref="IEnumerable{T}"/> containing <see cref="CodeFile"/> instances</returns>
		private List<CodeFile> GetPendingCodeFiles() {

			// The list is built fresh each time; UpdateCodeFiles compares by position, so the
			// order of the Add calls is also the display order.
			LanguageProject	languageProject		= this.LanguageProject;
			AppSettings		appSettings			= Container.Resolve<AppSettings>();

			List<CodeFile>	codeFiles = new List<CodeFile>();

			// With no project loaded the result is an empty list, which empties the displayed
			// collection.
			if (languageProject != null) {

				// Definition file
				if (languageProject.OutputLanguageDefinition) {
					codeFiles.Add(new CodeFile {
						Name		= languageProject.LanguageKey,
						Description	= "A XML file that can be loaded by SyntaxEditor at run-time to configure a language.",
						Language	= OutputLanguages.LangDef,
					});
				}
				else {
				
					// Syntax Language class
					codeFiles.Add(new CodeFile {
						Name		= languageProject.LanguageKey + "SyntaxLanguage",
						Description	= "A syntax language class that can be loaded for any code document.",
						Language	= appSettings.OutputLanguage,
						GenerationAction = p => CodeGenerator.GenerateSyntaxLanguageClass(appSettings),
					});

					// Lexer class
					DynamicLexer	dynamicLexer		= languageProject.Lexer as DynamicLexer;
					// At most one of these casts succeeds, and all three are null when the project
					// has no lexer.
					ProgrammaticLexer	programmaticLexer	= languageProject.Lexer as ProgrammaticLexer;
					DataflowLexer	dataflowLexer		= languageProject.Lexer as DataflowLexer;
					if (dynamicLexer != null) {
						codeFiles.Add(new CodeFile {
							Name		= languageProject.LanguageKey + "Lexer",
							Description	= "A class that can tokenize text for the language based on patterns.",
							Language	= appSettings.OutputLanguage,
							GenerationAction = p => CodeGenerator.GenerateDynamicLexerClass(appSettings),
						});
					}

					// IClassificationTypeProvider interface/class
					if (languageProject.ClassificationTypes.Count > 0) {

						codeFiles.Add(new CodeFile {
							Name		= "I" + languageProject.LanguageKey + "ClassificationTypeProvider",
							Description	= "The interface for a class that provides IClassificationType instances for the language.",
							Language	= appSettings.OutputLanguage,
							GenerationAction = p => CodeGenerator.GenerateClassificationTypeProviderInterface(appSettings),
						});

						codeFiles.Add(new CodeFile {
							Name		= languageProject.LanguageKey + "ClassificationTypeProvider",
							Description	= "A class that provides IClassificationType instances for the language.",
							Language	= appSettings.OutputLanguage,
							GenerationAction = p => CodeGenerator.GenerateClassificationTypeProviderClass(appSettings),
						});

					}

					// LexicalStateId and TokenId classes
					if ((dynamicLexer != null) || (programmaticLexer != null)) {
						
						// LexicalStateId class
						if ((dynamicLexer != null) || (programmaticLexer.LexicalStates.Count > 0)) {
							codeFiles.Add(new CodeFile {
								Name		= languageProject.LanguageKey + "LexicalStateId",
								Description	= "A class that provides lexical state IDs for the language.",
								Language	= appSettings.OutputLanguage,
								GenerationAction = p => CodeGenerator.GenerateLexicalStateIdClass(appSettings),
							});
						}

						// TokenId class
						if ((dynamicLexer != null) || (programmaticLexer.TokenDeclarations.Count > 0)) {
							codeFiles.Add(new CodeFile {
								Name		= languageProject.LanguageKey + "TokenId",
								Description	= "A class that provides token IDs for the language.",
								Language	= appSettings.OutputLanguage,
								GenerationAction = p => CodeGenerator.GenerateTokenIdClass(appSettings),
							});
						}

					}

					// TokenTagger class
					if ((languageProject.Lexer != null) && (dataflowLexer == null)) {
						codeFiles.Add(new CodeFile {
							Name		= languageProject.LanguageKey + "TokenTagger",
							Description	= "A class that can tag tokens for a document that uses the language.",
							Language	= appSettings.OutputLanguage,
							GenerationAction = p => CodeGenerator.GenerateTokenTaggerClass(appSettings),
						});

						// TokenTaggerProvider class
						codeFiles.Add(new CodeFile {
							Name		= languageProject.LanguageKey + "TokenTaggerProvider",
							Description	= "A class that can provide token taggers for documents that use the language.",
							Language	= appSettings.OutputLanguage,
							GenerationAction = p => CodeGenerator.GenerateTokenTaggerProviderClass(appSettings),
						});
					}

					// ExampleTextProvider class
					if (!String.IsNullOrEmpty(languageProject.ExampleText)) {
						codeFiles.Add(new CodeFile {
							Name		= languageProject.LanguageKey + "ExampleTextProvider",
							Description	= "A class that provides example text for the language.",
							Language	= appSettings.OutputLanguage,
							GenerationAction = p => CodeGenerator.GenerateExampleTextProviderClass(appSettings),
						});
					}

				}

				// AstNodeId class
				if ((languageProject.AstNodes != null) && (languageProject.AstNodes.Count > 0)) {

					// AST files come after every other file, so they sit at the end of the list.
					codeFiles.Add(new CodeFile {
						Name		= languageProject.LanguageKey + "AstNodeId",
						Description	= "A class that provides AST node IDs for the language's AST nodes.",
						Language	= appSettings.OutputLanguage,
						GenerationAction = p => CodeGenerator.GenerateAstNodeIdClass(appSettings),
					});

					// AST node classes
					foreach (AstNode node in languageProject.AstNodes) {
						if (node != null) {
							// The node travels as GenerationParameter and reaches the lambda as p,
							// so each file generates its own node instead of relying on a captured
							// loop variable.
							codeFiles.Add(new CodeFile {
								Name		= node.Key,
								Description	= "An AST node class" + (String.IsNullOrEmpty(node.Description) ? String.Empty : " for " + LanguageGenerator.CamelCase(node.Description)) + ".",
								Language	= appSettings.OutputLanguage,
								GenerationAction = p => CodeGenerator.GenerateAstNodeClass(appSettings, p),
								GenerationParameter = node,
							});
						}
					}

				}

			}

			return codeFiles;

		}

		/// <summary>
		/// Called when an ILanguageProject build event is received.
		/// </summary>
		/// <param name="parameter">An <see cref="object"/> containing the optional parameter for the subscription, if one is declared.</param>
		private void OnLanguageProjectBuildEvent(object parameter) {
			this.RefreshCodeFiles();
		}

		/// <summary>
		/// Called when an ILanguageProject lexer has changed.
		/// </summary>
		/// <param name="parameter">An <see cref="object"/> containing the optional parameter for the subscription, if one is declared.</param>
		private void OnLanguageProjectLexerChangedEvent(object parameter) {
			// Without a project, GetPendingCodeFiles would return nothing and the list would be
			// emptied.
			if (this.LanguageProject != null) {
				this.RefreshCodeFiles();
			}
		}

		/// <summary>
		/// Called when the value of the IsActiveChanged property has changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The arguments.</param>
		private void OnViewIsActiveChanged(object sender, EventArgs e) {
			// Makes the shared Select All command act on this panel only while its view is active.
			this.SelectAllCommand.IsActive = this.View.IsActive;
		}

		/// <summary>
		/// Performs actions necessary to preview the <see cref="CodeFile"/> instances.
		/// </summary>
		/// <param name="codeFiles">An <see cref="IEnumerable{T}"/> containing the <see cref="CodeFile"/> instances.</param>
		internal void PreviewCodeFiles(IEnumerable<CodeFile> codeFiles) {

			AppSettings	appSettings			= Container.Resolve<AppSettings>();

			foreach (CodeFile codeFile in codeFiles) {
				
				string	content = null;

				// Can we use an action against an object?
				if (codeFile.GenerationAction != null) {
					content = codeFile.GenerationAction(codeFile.GenerationParameter);
					if (content != null)
						CodeGenerator.CreateCodePreview(Container, codeFile, content);
				}

				// Can we use a serializer?
				else if (codeFile.Language == OutputLanguages.LangDef) {
					LanguageProjectSerializer	serializer = new LanguageProjectSerializer();
					content = serializer.SaveToString(appSettings.LanguageProject, true);
					// The language definition preview is opened with whatever the serializer
					// returns.
					CodeGenerator.CreateCodePreview(Container, codeFile, content);
				}

			}

		}

		/// <summary>
		/// Performs actions necessary to refresh the <see cref="CodeFiles"/> list.
		/// </summary>
		internal void RefreshCodeFiles() {
			// The existing collection is edited in place, not replaced, so the binding keeps the
			// same instance and sees only item-level changes.
			this.UpdateCodeFiles(this.codeFiles);
		}

		/// <summary>
		/// Updates the <see cref="CodeFiles"/> collection.
		/// </summary>
		private bool UpdateCodeFiles(ObservableCollection<CodeFile> existingCodeFiles) {
			// Merges the fresh list into the displayed one with as few inserts and removals as
			// possible.
			List<CodeFile>	pendingCodeFiles = this.GetPendingCodeFiles();
			bool hasChanged = false;
			int i;

			// Update existing items and insert any nodes that do not appear in order
			for (i = 0; (i < pendingCodeFiles.Count) && (i < existingCodeFiles.Count); i++) {
				// Matching uses CodeFile.Equals, so a rebuilt file equal to a displayed one keeps
				// the displayed instance.
				if (!pendingCodeFiles[i].Equals(existingCodeFiles[i])) {
					// If the pending file appears further ahead, the files in between are gone;
					// otherwise it is new and is inserted here.
					int previousIndex = existingCodeFiles.IndexOf(pendingCodeFiles[i]);
					if (previousIndex > i) {
						// Removes previousIndex - i items. Example: existing [A,B,C], pending
						// [A,C]; at i=1, C is found at 2, one item is removed, giving [A,C].
						// Pending [A,X,B] instead inserts X at 1, giving [A,X,B,C], and the
						// trailing C is removed below.
						while (previousIndex-- > i)
							existingCodeFiles.RemoveAt(i);
					}
					else {
						existingCodeFiles.Insert(i, pendingCodeFiles[i]);
					}
				}
			}

			// Insert any nodes at the end
			if (pendingCodeFiles.Count > existingCodeFiles.Count) {
				for (i = existingCodeFiles.Count; i < pendingCodeFiles.Count; i++)
					existingCodeFiles.Add(pendingCodeFiles[i]);
    		}
    
    		// Remove any extra nodes at the end
    		else if (pendingCodeFiles.Count < existingCodeFiles.Count) {
    			// Trims from the end so the indexes of the earlier items stay valid.
    			while (pendingCodeFiles.Count < existingCodeFiles.Count)
    				existingCodeFiles.RemoveAt(existingCodeFiles.Count - 1);
			}

			return hasChanged;
		}

		/// <summary>
		/// Activates the view and sets it to display the passed <see cref="ValidationError"/>.
		/// </summary>
		/// <param name="error">A <see cref="ValidationError"/>.</param>
		public void ActivateForError(ValidationError error) {
			this.Activate(false);
			this.View.ActivateForError(error);
		}

		/// <summary>
		/// Gets the <see cref="CodeFile"/> list.
		/// </summary>
		/// <value>An <see cref="ObservableCollection{T}"/> containing <see cref="CodeFile"/> instances.</value>
		public ObservableCollection<CodeFile> CodeFiles {
			get {
				return this.codeFiles;
			}
		}

		/// <summary>
		/// Called when the LanguageProject has changed.
		/// </summary>
		protected override void OnLanguageProjectChanged() {
			if (this.LanguageProject != null) {
				this.RefreshCodeFiles();
			}
		}

		/// <summary>
		/// Gets the delegate command used to select all item.
		/// </summary>
		/// <value>A <see cref="DelegateCommand{T}"/>.</value>
		public DelegateCommand<object> SelectAllCommand { get; private set; }

		/// <summary>
		/// Gets the name of the view that this view model represents.
		/// </summary>
		/// <value>A <see cref="string"/> value.</value>
		protected override string ViewName {
			get {
				return "CodeGenerationConfiguration";
			}
		}

	}

}
