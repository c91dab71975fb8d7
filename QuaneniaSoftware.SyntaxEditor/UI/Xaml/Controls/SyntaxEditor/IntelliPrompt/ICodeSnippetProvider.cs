namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the requirements for a language service that offers code snippets.
	/// </summary>
	public interface ICodeSnippetProvider {

		/// <summary>
		/// Requests a session in which the user chooses a snippet to insert.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to open the session in.</param>
		/// <param name="snippetTypes">The types of snippet to offer.</param>
		/// <returns><c>true</c> if a session was opened; otherwise, <c>false</c>.</returns>
		bool RequestSelectionSession(IEditorView view, CodeSnippetTypes snippetTypes);

		/// <summary>
		/// Gets the folder that holds all the snippets.
		/// </summary>
		ICodeSnippetFolder RootFolder { get; }

	}

}
