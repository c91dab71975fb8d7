namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the requirements for an assembly that a code snippet's code refers to.
	/// </summary>
	public interface ICodeSnippetAssemblyReference {

		/// <summary>
		/// Gets the name of the assembly.
		/// </summary>
		/// <value>The name of the assembly.</value>
		string Assembly { get; }

		/// <summary>
		/// Gets the URL with information about the assembly.
		/// </summary>
		/// <value>The URL.</value>
		string Url { get; }

	}

}
