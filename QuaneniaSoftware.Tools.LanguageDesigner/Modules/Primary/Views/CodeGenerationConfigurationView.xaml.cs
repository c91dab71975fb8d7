namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Input;
	using QuaneniaSoftware.Text.LanguageSerialization;
	using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
	using QuaneniaSoftware.Windows.Controls.Docking;
	using Unity;

	/// <summary>
	/// Interaction logic for CodeGenerationConfigurationView.xaml
	/// </summary>
	public partial class CodeGenerationConfigurationView : ActiveAwareDocumentWindowBase {

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="dockSite">The <see cref="DockSite"/> instance to which this view belongs.</param>
		public CodeGenerationConfigurationView(DockSite dockSite) : base(dockSite) {
			InitializeComponent();
		}
		
		/// <summary>
		/// Gets the selected <see cref="CodeFile"/> instances.
		/// </summary>
		private IEnumerable<CodeFile> GetSelectedCodeFiles() {
			List<CodeFile> list = new List<CodeFile>();
			foreach (CodeFile item in itemListBox.SelectedItems)
				list.Add(item);
			// Returns null, not an empty list, when nothing is selected; callers test for null to
			// skip work.
			return (list.Count > 0 ? list : null);
		}
		
		/// <summary>
		/// Occurs when the generate all button is clicked
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The event arguments.</param>
		private void OnGenerateAllButtonClick(object sender, RoutedEventArgs e) {
			// The build check and overwrite prompt come before anything is written, so a false
			// result cancels the whole request.
			if (!this.ValidateCodeGeneration(false)) return;
			if (this.ViewModel.CodeFiles.Count > 0) {
				try {
					// Any exception is caught and shown in a message box, so a failed generation
					// never leaves this handler.
					int generatedFileCount = this.ViewModel.GenerateCodeFiles(this.ViewModel.CodeFiles);
					MessageBox.Show(generatedFileCount + " file(s) generated successfully.", "Code Generated", MessageBoxButton.OK, MessageBoxImage.Asterisk);
				}
				catch(Exception ex) {
					MessageBox.Show("An error occurred while generating code files:\r\n" + ex.Message, "Code Generation Error", MessageBoxButton.OK, MessageBoxImage.Exclamation);
				}
			}
		}
		
		/// <summary>
		/// Occurs when the generate selected button is clicked
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The event arguments.</param>
		private void OnGenerateSelectedButtonClick(object sender, RoutedEventArgs e) {
			// Validation runs before the selection is read, so the build check and prompt still
			// happen even with no selection.
			if (!this.ValidateCodeGeneration(false)) return;
			IEnumerable<CodeFile> itemCollection = this.GetSelectedCodeFiles();
			if (itemCollection != null) {
				try {
					int generatedFileCount = this.ViewModel.GenerateCodeFiles(itemCollection);
					MessageBox.Show(generatedFileCount + " file(s) generated successfully.", "Code Generated", MessageBoxButton.OK, MessageBoxImage.Asterisk);
				}
				catch(Exception ex) {
					MessageBox.Show("An error occurred while generating code files:\r\n" + ex.Message, "Code Generation Error", MessageBoxButton.OK, MessageBoxImage.Exclamation);
				}
			}
		}
		
		/// <summary>
		/// Occurs when the mouse is double-clicked over the list
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The event arguments.</param>
		private void OnListBoxMouseDoubleClick(object sender, MouseButtonEventArgs e) {
			// Double-click uses the same path as Preview Selected, including the build check.
			OnPreviewSelectedButtonClick(sender, e);
		}
		
		/// <summary>
		/// Occurs when the selection is changed on the list
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The event arguments.</param>
		private void OnListBoxSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
			UpdateButtonEnabledStates();
		}
		
		/// <summary>
		/// Occurs when an output language checkbox has changed
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The event arguments.</param>
		private void OnOutputLanguageDefinitionCheckedChanged(object sender, System.Windows.RoutedEventArgs e) {
			// This option changes which code files are offered, so the list is rebuilt on both
			// Checked and Unchecked.
			this.ViewModel.LanguageProject.OutputLanguageDefinition = (((System.Windows.Controls.CheckBox)sender).IsChecked == true);
			this.ViewModel.RefreshCodeFiles();
		}

		/// <summary>
		/// Occurs when the preview selected button is clicked
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The event arguments.</param>
		private void OnPreviewSelectedButtonClick(object sender, RoutedEventArgs e) {
			if (!this.ValidateCodeGeneration(true)) return;
			IEnumerable<CodeFile> itemCollection = this.GetSelectedCodeFiles();
			if (itemCollection != null)
				ViewModel.PreviewCodeFiles(itemCollection);
		}
		
		/// <summary>
		/// Called by the framework when the select all command executes.
		/// </summary>
		internal void OnSelectAllExecute() {
			this.itemListBox.SelectAll();
		}

		/// <summary>
		/// Updates the enabled states of each button.
		/// </summary>
		private void UpdateButtonEnabledStates() {
			// Both buttons start disabled in the XAML, and only a selection change updates them.
			this.previewSelectedButton.IsEnabled = (this.itemListBox.SelectedItems.Count > 0);
			this.generateSelectedButton.IsEnabled = (this.itemListBox.SelectedItems.Count > 0);
		}
		
		/// <summary>
		/// Validates a code generation request and returns a value indicating if it's OK to continue or not.
		/// </summary>
		/// <param name="isPreview">Whether the request is a preview request.</param>
		private bool ValidateCodeGeneration(bool isPreview) {
			RibbonViewModel ribbonViewModel = this.ViewModel.Container.Resolve<RibbonViewModel>();
			if (!ribbonViewModel.BuildProject(false)) {
				// Preview does not write to disk, so it can go ahead despite a failed build in one
				// case.
				if (isPreview) {
					// Handle the exception for output file extension required for build success
					var codeGenerationSettingsErrors = this.ViewModel.LanguageProject.ValidationErrors.Where(error => error.Level == QuaneniaSoftware.Text.Parsing.ParseErrorLevel.Error);
					// Only Error-level entries count, so warnings don't block this exception. The
					// exception applies only when exactly one error remains.
					if (codeGenerationSettingsErrors.Count() == 1) {
						switch (codeGenerationSettingsErrors.First().Code) {
							// GEN003 is the code that ActivateForError sends to the output path
							// box.
							case "GEN003":
								return true;
						}
					}
				}
				
				MessageBox.Show(
					"The project currently has build errors.  Please fix the problems before performing code generation.",
					"Build Errors",
					MessageBoxButton.OK,
					MessageBoxImage.Exclamation
				);
				return false;
			}
			// Only real generation overwrites files, so only it asks for confirmation; answering
			// No cancels.
			if (!isPreview) {
				if (MessageBox.Show(String.Format("Performing code generation will overwrite any existing matching files in the output location:\r\n{0}\r\n\r\nDo you wish to continue?", this.ViewModel.LanguageProject.OutputPath), "Code Generation", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Activates the view to handle a specific error.
		/// </summary>
		/// <param name="error">The <see cref="ValidationError"/> instance to handle.</param>
		public void ActivateForError(ValidationError error) {
			// Unknown codes are ignored and focus stays where it was.
			switch (error.Code) {
				case "GEN002":
					this.outputNamespaceNameTextBox.Focus();
					break;
				case "GEN003":
					this.outputPathTextBox.Focus();
					break;
			}
		}
	
		/// <summary>
		/// Gets the typed ViewModel.
		/// </summary>
		public CodeGenerationConfigurationViewModel ViewModel {
			// Null when DataContext is not this type; members here use it without a null check.
			get { return (DataContext as CodeGenerationConfigurationViewModel); }
		}
	}
}
