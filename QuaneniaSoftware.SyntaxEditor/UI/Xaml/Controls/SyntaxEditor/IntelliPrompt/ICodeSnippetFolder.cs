using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the requirements for a folder of code snippets.
	/// </summary>
	public interface ICodeSnippetFolder {

		/// <summary>
		/// Gets the child folders.
		/// </summary>
		IEnumerable<ICodeSnippetFolder> Folders { get; }

		/// <summary>
		/// Gets the snippets in the folder.
		/// </summary>
		IEnumerable<ICodeSnippetMetadata> Items { get; }

		/// <summary>
		/// Gets the name of the folder.
		/// </summary>
		string Name { get; }

	}

}
