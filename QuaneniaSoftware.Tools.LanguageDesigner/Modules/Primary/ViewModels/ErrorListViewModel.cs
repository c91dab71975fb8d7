/*
 * Shows where a validation error comes from: its level and description are written to the status
 * bar, then its code picks the configuration view model that is told to show it. Each view model
 * is resolved from the Unity container on every call, not cached. Codes with no matching case only
 * update the status bar.
 */
using Unity;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;
using QuaneniaSoftware.Text.LanguageSerialization;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	
	public class ErrorListViewModel : DockingWindowViewModelBase<ErrorListView> {

		/// <summary>
		/// The dock site's view is passed to the new ErrorListView, which is handed to the base
		/// class along with the container.
		/// </summary>
		public ErrorListViewModel(IUnityContainer container, DockSiteViewModel dockSiteViewModel) : base(container, new ErrorListView(dockSiteViewModel.View)) {
		}

		/// <summary>
		/// Attempts to shows the source of the specified error.
		/// </summary>
		internal void ShowErrorSource(ValidationError error) {
			// A null error returns before anything is changed, status bar included.
			if (error == null) return;

			// Populate the status bar too
			StatusBarViewModel statusBarViewModel = Container.Resolve<StatusBarViewModel>();
			// For example, a Warning level with description "Missing name" shows as "Warning:
			// Missing name".
			statusBarViewModel.Message = error.Level.ToString() + ": " + error.Description;

			// Switch based upon error code
			switch (error.Code) {
				case "AST001":
				case "AST002":
					AstNodeConfigurationViewModel astNodeConfigurationViewModel = Container.Resolve<AstNodeConfigurationViewModel>();
					astNodeConfigurationViewModel.ActivateForError(error);
					break;
				case "CLT001":
				case "CLT002":
					ClassificationTypeConfigurationViewModel classificationTypeConfigurationViewModel = Container.Resolve<ClassificationTypeConfigurationViewModel>();
					classificationTypeConfigurationViewModel.ActivateForError(error);
					break;
				case "GEN001":
				case "GEN002":
				case "GEN003":
					CodeGenerationConfigurationViewModel codeGenerationConfigurationViewModel = Container.Resolve<CodeGenerationConfigurationViewModel>();
					codeGenerationConfigurationViewModel.ActivateForError(error);
					break;
				case "GNL001":
					LanguageGeneralViewModel languageGeneralViewModel = Container.Resolve<LanguageGeneralViewModel>();
					languageGeneralViewModel.ActivateForError(error);
					break;
				// The order of these cases has no effect; every listed code reaches the same lexer
				// handler.
				case "LEX001":
				case "LEX010":
				case "LEX011":
				case "LEX020":
				case "LEX021":
				case "LEX022":
				case "LEX030":
				case "LEX031":
				case "LEX032":
				case "LEX033":
				case "LEX034":
				case "LEX035":
				case "LEX036":
				case "LEX046":
				case "LEX040":
				case "LEX041":
				case "LEX042":
				case "LEX050":
				case "LEX051":
				case "LEX052":
				case "LEX053":
				case "LEX054":
				case "LEX055":
				case "LEX056":
				case "LEX057":
				case "LEX060":
				case "LEX061":
				case "LEX070":
				case "LEX071":
				case "LEX072":
				case "LEX073":
				case "LEX074":
				case "LEX075":
				case "LEX076":
					LexerConfigurationViewModel lexerConfigurationViewModel = Container.Resolve<LexerConfigurationViewModel>();
					lexerConfigurationViewModel.ActivateForError(error);
					break;
			}
		}

		/// <summary>
		/// Returns the constant name "ErrorList" for the base class to use.
		/// </summary>
		protected override string ViewName { get { return "ErrorList"; } }
	}
}
