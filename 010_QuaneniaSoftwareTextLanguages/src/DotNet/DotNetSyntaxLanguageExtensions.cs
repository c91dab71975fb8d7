using System;
using QuaneniaSoftware.Text.Implementation;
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
	}
}
