namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the requirements for the descriptive data of a code snippet, shown when choosing one.
	/// </summary>
	public interface ICodeSnippetMetadata {

		/// <summary>
		/// Gets the description of the snippet.
		/// </summary>
		/// <value>The description.</value>
		string Description { get; }

		/// <summary>
		/// Gets the shortcut typed to insert the snippet.
		/// </summary>
		/// <value>The shortcut.</value>
		string Shortcut { get; }

		/// <summary>
		/// Gets the title of the snippet.
		/// </summary>
		/// <value>The title.</value>
		string Title { get; }

	}

}
