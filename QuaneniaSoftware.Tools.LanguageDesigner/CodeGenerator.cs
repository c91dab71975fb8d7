using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using QuaneniaSoftware.Text.LanguageGeneration;
using QuaneniaSoftware.Text.LanguageSerialization;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
using Unity;

namespace QuaneniaSoftware.Tools.LanguageDesigner {
	/// <summary>
	/// Utilized to generate input code for a <see cref="LanguageProject"/>.
	/// </summary>
	static class CodeGenerator {

		/// <summary>
		/// Generates the abstract syntax tree node class code.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <param name="parameter">The abstract syntax tree node.</param>
		/// <returns>The generated code.</returns>
		public static string GenerateAstNodeClass(AppSettings appSettings, object parameter) {
			// Every Generate method runs the same two steps: it builds a CodeDom type declaration
			// from the project, then renders it with the provider of the selected output language.
			// Switching between VB and C# therefore changes only the syntax of the output.
			if (appSettings == null) throw new ArgumentNullException("appSettings");
			var astNode = parameter as AstNode;
			// A parameter that is present but not an AstNode is reported as null too, because the
			// "as" cast turns it into null.
			if (astNode == null) throw new ArgumentNullException("parameter");
			// The node is generated within its project, so project-wide settings reach the node
			// class as well as the node itself.
			var codeTypeDeclaration = LanguageGenerator.CreateAstNodeDeclaration(appSettings.LanguageProject, astNode);
			// Only this one declaration is rendered, so the preview shows one node class and not
			// the whole generated tree.
			return LanguageGenerator.GenerateCodeForTypeDeclarations(appSettings.LanguageProject, appSettings.OutputLanguage.CodeDomProvider, codeTypeDeclaration);
		}

		/// <summary>
		/// Generates the abstract syntax tree identifier class code.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <returns>The generated code.</returns>
		public static string GenerateAstNodeIdClass(AppSettings appSettings) {
			if (appSettings == null) throw new ArgumentNullException("appSettings");
			var codeTypeDeclaration = LanguageGenerator.CreateAstNodeIdClassDeclaration(appSettings.LanguageProject);
			return LanguageGenerator.GenerateCodeForTypeDeclarations(appSettings.LanguageProject, appSettings.OutputLanguage.CodeDomProvider, codeTypeDeclaration);
		}

		/// <summary>
		/// Generates the abstract syntax tree visitor base class class code.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <returns>The generated code.</returns>
		public static string GenerateAstVisitorBaseClass(AppSettings appSettings) {
			if (appSettings == null) throw new ArgumentNullException("appSettings");
			var codeTypeDeclaration = LanguageGenerator.CreateAstVisitorBaseClassDeclaration(appSettings.LanguageProject);
			return LanguageGenerator.GenerateCodeForTypeDeclarations(appSettings.LanguageProject, appSettings.OutputLanguage.CodeDomProvider, codeTypeDeclaration);
		}

		/// <summary>
		/// Creates a code preview tab.
		/// </summary>
		/// <param name="container">The container.</param>
		/// <param name="codeFile">The source code file.</param>
		/// <param name="text">The text.</param>
		public static void CreateCodePreview(IUnityContainer container, CodeFile codeFile, string text) {
			if (container == null) throw new ArgumentNullException("container");
			if (codeFile == null) throw new ArgumentNullException("codeFile");
			if (text == null) throw new ArgumentNullException("text");

			// Resolving the view model through the container lets the preview open in the docking
			// layout the shell already uses.
			DockSiteViewModel dockSiteViewModel = container.Resolve<DockSiteViewModel>();
			// When no view model is returned, no preview is opened and nothing is reported.
			if (dockSiteViewModel != null) {
				// The new code document gets the generated text, and the third argument is passed
				// as true for every preview.
				var codeDocument = dockSiteViewModel.CreateCodeDocument(codeFile, text, true);
				// The tag keeps the source CodeFile with the document so it can be found again
				// later.
				codeDocument.Tag = codeFile;
				// Activating the document brings the new preview tab to the front so the generated
				// code is visible straight away.
				codeDocument.Activate(true);
			}
		}

		/// <summary>
		/// Generates the classification type provider class code.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <returns>The generated code.</returns>
		public static string GenerateClassificationTypeProviderClass(AppSettings appSettings) {
			if (appSettings == null) throw new ArgumentNullException("appSettings");
			var codeTypeDeclaration = LanguageGenerator.CreateClassificationTypeProviderClassDeclaration(appSettings.LanguageProject);
			return LanguageGenerator.GenerateCodeForTypeDeclarations(appSettings.LanguageProject, appSettings.OutputLanguage.CodeDomProvider, codeTypeDeclaration);
		}

		/// <summary>
		/// Generates the classification type provider interface code.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <returns>The generated code.</returns>
		public static string GenerateClassificationTypeProviderInterface(AppSettings appSettings) {
			if (appSettings == null) throw new ArgumentNullException("appSettings");
			var codeTypeDeclaration = LanguageGenerator.CreateClassificationTypeProviderInterfaceDeclaration(appSettings.LanguageProject);
			return LanguageGenerator.GenerateCodeForTypeDeclarations(appSettings.LanguageProject, appSettings.OutputLanguage.CodeDomProvider, codeTypeDeclaration);
		}

		/// <summary>
		/// Generates the dynamic lexer class code.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <returns>The generated code.</returns>
		public static string GenerateDynamicLexerClass(AppSettings appSettings) {
			if (appSettings == null) throw new ArgumentNullException("appSettings");
			var codeTypeDeclaration = LanguageGenerator.CreateDynamicLexerClassDeclaration(appSettings.LanguageProject);
			return LanguageGenerator.GenerateCodeForTypeDeclarations(appSettings.LanguageProject, appSettings.OutputLanguage.CodeDomProvider, codeTypeDeclaration);
		}

		/// <summary>
		/// Generates the example text provider class code.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <returns>The generated code.</returns>
		public static string GenerateExampleTextProviderClass(AppSettings appSettings) {
			if (appSettings == null) throw new ArgumentNullException("appSettings");
			var codeTypeDeclaration = LanguageGenerator.CreateExampleTextProviderClassDeclaration(appSettings.LanguageProject);
			return LanguageGenerator.GenerateCodeForTypeDeclarations(appSettings.LanguageProject, appSettings.OutputLanguage.CodeDomProvider, codeTypeDeclaration);
		}

		/// <summary>
		/// Generates the lexical state identifier class code.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <returns>The generated code.</returns>
		public static string GenerateLexicalStateIdClass(AppSettings appSettings) {
			if (appSettings == null) throw new ArgumentNullException("appSettings");
			var codeTypeDeclaration = LanguageGenerator.CreateLexicalStateIdClassDeclaration(appSettings.LanguageProject);
			return LanguageGenerator.GenerateCodeForTypeDeclarations(appSettings.LanguageProject, appSettings.OutputLanguage.CodeDomProvider, codeTypeDeclaration);
		}

		/// <summary>
		/// Generates the syntax language class code.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <returns>The generated code.</returns>
		public static string GenerateSyntaxLanguageClass(AppSettings appSettings) {
			if (appSettings == null) throw new ArgumentNullException("appSettings");
			var codeTypeDeclaration = LanguageGenerator.CreateSyntaxLanguageClassDeclaration(appSettings.LanguageProject);
			return LanguageGenerator.GenerateCodeForTypeDeclarations(appSettings.LanguageProject, appSettings.OutputLanguage.CodeDomProvider, codeTypeDeclaration);
		}

		/// <summary>
		/// Generates the token tagger class code.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <returns>The generated code.</returns>
		public static string GenerateTokenTaggerClass(AppSettings appSettings) {
			if (appSettings == null) throw new ArgumentNullException("appSettings");
			var codeTypeDeclaration = LanguageGenerator.CreateTokenTaggerClassDeclaration(appSettings.LanguageProject);
			return LanguageGenerator.GenerateCodeForTypeDeclarations(appSettings.LanguageProject, appSettings.OutputLanguage.CodeDomProvider, codeTypeDeclaration);
		}

		/// <summary>
		/// Generates the token tagger provider class code.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <returns>The generated code.</returns>
		public static string GenerateTokenTaggerProviderClass(AppSettings appSettings) {
			if (appSettings == null) throw new ArgumentNullException("appSettings");
			var codeTypeDeclaration = LanguageGenerator.CreateTokenTaggerProviderClassDeclaration(appSettings.LanguageProject);
			return LanguageGenerator.GenerateCodeForTypeDeclarations(appSettings.LanguageProject, appSettings.OutputLanguage.CodeDomProvider, codeTypeDeclaration);
		}

		/// <summary>
		/// Generates the token identifier class code.
		/// </summary>
		/// <param name="appSettings">The application settings.</param>
		/// <returns>The generated code.</returns>
		public static string GenerateTokenIdClass(AppSettings appSettings) {
			if (appSettings == null) throw new ArgumentNullException("appSettings");
			var codeTypeDeclaration = LanguageGenerator.CreateTokenIdClassDeclaration(appSettings.LanguageProject);
			return LanguageGenerator.GenerateCodeForTypeDeclarations(appSettings.LanguageProject, appSettings.OutputLanguage.CodeDomProvider, codeTypeDeclaration);
		}
	}

}
