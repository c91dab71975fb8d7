using System;
using QuaneniaSoftware.Products;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.CSharp.Implementation;
using QuaneniaSoftware.Text.Languages.VB.Implementation;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet {
	/// <summary>
	/// Provides extension methods for the <see cref="ISyntaxLanguage"/> interface that allow access to .NET specific features.
	/// </summary>
	public static class DotNetSyntaxLanguageExtensions {

		/// <summary>
		/// Gets the <see cref="IDocumentationCommentAutoCompleter"/> for the specified language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <returns>The <see cref="IDocumentationCommentAutoCompleter"/> for the specified language.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static IDocumentationCommentAutoCompleter GetDocumentationCommentAutoCompleter(this ISyntaxLanguage language) {
			// Every extension method throws ArgumentNullException when the language is null,
			// before touching the service registry.
			if (language == null) throw new ArgumentNullException("language");		
			// Looks up the completer in the language's service registry.
			return language.GetService<IDocumentationCommentAutoCompleter>();
		}
		
		/// <summary>
		/// Registers a <see cref="IDocumentationCommentAutoCompleter"/> for the specified language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <param name="value">The <see cref="IDocumentationCommentAutoCompleter"/> to register.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static void RegisterDocumentationCommentAutoCompleter(this ISyntaxLanguage language, IDocumentationCommentAutoCompleter value) {
			if (language == null) throw new ArgumentNullException("language");
			// Registration is keyed by the interface type, so a later registration takes that
			// key's slot; what a null value does is up to the language.
			language.RegisterService<IDocumentationCommentAutoCompleter>(value);
		}

		/// <summary>
		/// Unregisters any <see cref="IDocumentationCommentAutoCompleter"/> for the specified language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static void UnregisterDocumentationCommentAutoCompleter(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			// Removes the completer registered under the interface type key.
			language.UnregisterService<IDocumentationCommentAutoCompleter>();
		}
		
		/// <summary>
		/// Gets the .NET <see cref="IProjectAssembly"/> service for the specified language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <returns>The .NET <see cref="IProjectAssembly"/> service for the specified language.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static IProjectAssembly GetProjectAssembly(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			// Returns the project assembly that carries the project's referenced code for this
			// language.
			return language.GetService<IProjectAssembly>();
		}
		
		/// <summary>
		/// Registers a .NET <see cref="IProjectAssembly"/> service for the specified language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <param name="value">the .NET <see cref="IProjectAssembly"/> service to register.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static void RegisterProjectAssembly(this ISyntaxLanguage language, IProjectAssembly value) { 
			if (language == null) throw new ArgumentNullException("language");
			// Keyed by IProjectAssembly, so one language keeps one project assembly under that
			// key.
			language.RegisterService<IProjectAssembly>(value);
		}

		/// <summary>
		/// Unregisters any .NET <see cref="IProjectAssembly"/> service for the specified language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static void UnregisterProjectAssembly(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			// Removes the project assembly registered under IProjectAssembly.
			language.UnregisterService<IProjectAssembly>();
		}

		/// <summary>
		/// The result of the license check, made once per process the first time the editor services are registered.
		/// </summary>
		private static AssemblyLicenseType? licenseType;

		/// <summary>
		/// Registers the services shared by the C# and VB languages in the editor: highlighting styles, parse error tags
		/// and the sink that tells each attached view the add-on's license type.
		/// </summary>
		/// <param name="language">The language to act upon.</param>
		private static void RegisterEditorServicesCore(DotNetSyntaxLanguageBase language) {
			if (language == null) throw new ArgumentNullException("language");
			// Not thread-safe: concurrent first registrations may each run the check, and the last result wins
			if (licenseType == null)
				licenseType = QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.SyntaxEditor.Addons.DotNet.AssemblyInfo.Instance, language.GetType());

			// The languages classify tokens with the keys of these classification types, whose styles are registered here
			new DotNetClassificationTypeProvider().RegisterAll();
			language.RegisterService(new CodeDocumentTaggerProvider<ParseErrorTagger>(typeof(ParseErrorTagger)));
			language.RegisterService<ITextViewLifecycleEventSink>(new LicenseEventSink());
		}

		/// <summary>
		/// Registers the editor services of the C# language: member list, navigable symbols, outlining, indenting,
		/// formatting, code blocks, documentation comments and code snippets.
		/// </summary>
		/// <param name="language">The <see cref="CSharpSyntaxLanguage"/> to act upon.</param>
		public static void RegisterEditorServices(this CSharpSyntaxLanguage language) {
			RegisterEditorServicesCore(language);
			language.RegisterService(new CSharpCompletionProvider());
			language.RegisterNavigableSymbolProvider(new CSharpNavigableSymbolProvider());
			language.RegisterOutliner(new CSharpOutliner());
			language.RegisterIndentProvider(new CSharpIndentProvider());
			language.RegisterTextFormatter(new CSharpTextFormatter());
			language.RegisterCodeBlockFinder(new CSharpCodeBlockFinder());
			language.RegisterDocumentationCommentAutoCompleter(new CSharpDocumentationCommentAutoCompleter());
			language.RegisterService<UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICodeSnippetProvider>(new CSharpCodeSnippetProvider());
		}

		/// <summary>
		/// Registers the editor services of the VB language: member list, navigable symbols, outlining, indenting,
		/// formatting, keyword case correction, code blocks, documentation comments and code snippets.
		/// </summary>
		/// <param name="language">The <see cref="VBSyntaxLanguage"/> to act upon.</param>
		public static void RegisterEditorServices(this VBSyntaxLanguage language) {
			RegisterEditorServicesCore(language);
			language.RegisterService(new VBCompletionProvider());
			language.RegisterNavigableSymbolProvider(new VBNavigableSymbolProvider());
			language.RegisterOutliner(new VBOutliner());
			language.RegisterIndentProvider(new VBIndentProvider());
			language.RegisterTextFormatter(new VBTextFormatter());
			language.RegisterService<Analysis.Implementation.AutoCaseCorrector>(new VBAutoCaseCorrector());
			language.RegisterService(new AutoCaseCorrectorEventSink());
			language.RegisterCodeBlockFinder(new VBCodeBlockFinder());
			language.RegisterDocumentationCommentAutoCompleter(new VBDocumentationCommentAutoCompleter());
			language.RegisterService<UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICodeSnippetProvider>(new VBCodeSnippetProvider());
		}

		/// <summary>
		/// Sends the result of the license check to every editor view the language is attached to.
		/// </summary>
		private class LicenseEventSink : ITextViewLifecycleEventSink {

			public void NotifyViewAttached(ITextView view) {
				// Other view types are ignored
				EditorView editorView = view as EditorView;
				if ((licenseType != null) && (editorView != null))
					editorView.NotifyUnlicensedAddon(licenseType.Value);
			}

			public void NotifyViewDetached(ITextView view) {
			}
		}

		/// <summary>
		/// Corrects the case of the tokens before the caret when a character that ends a word is typed.
		/// </summary>
		private class AutoCaseCorrectorEventSink : IEditorDocumentTextChangeEventSink {

			public void NotifyDocumentTextChanged(UI.Xaml.Controls.SyntaxEditor.SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
				string typedText = e.TypedText;
				if ((editor == null) || (editor.Document == null) || (editor.Document.Language == null) || string.IsNullOrEmpty(typedText)
					|| char.IsLetterOrDigit(typedText[typedText.Length - 1]) || (typedText[typedText.Length - 1] == '_'))
					return;

				Analysis.Implementation.AutoCaseCorrector corrector = editor.Document.Language.GetService<Analysis.Implementation.AutoCaseCorrector>();
				if ((corrector != null) && (e.TextChange.Operations.Count > 0)) {
					// The word just ended lies on the line before the typed text
					int offset = e.TextChange.Operations[0].InsertionEndOffset - typedText.Length;
					ITextSnapshotLine line = e.NewSnapshot.Lines[e.NewSnapshot.OffsetToPosition(offset).Line];
					corrector.CaseCorrect(e.NewSnapshot, new TextRange(line.StartOffset, offset));
				}
			}

			public void NotifyDocumentTextChanging(UI.Xaml.Controls.SyntaxEditor.SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {
			}
		}
	}
}
