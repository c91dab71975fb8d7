using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the requirements for a code snippet: a piece of code with fields the user fills in.
	/// </summary>
	public interface ICodeSnippet : ICodeSnippetMetadata {

		/// <summary>
		/// Gets the author of the snippet.
		/// </summary>
		/// <value>The author.</value>
		string Author { get; }

		/// <summary>
		/// Gets the delimiter that surrounds field identifiers in <see cref="CodeText"/>; <see langword="null"/> means <c>$</c>.
		/// </summary>
		/// <value>The delimiter.</value>
		string CodeDelimiter { get; }

		/// <summary>
		/// Gets the kind of code the snippet contains.
		/// </summary>
		/// <value>A <see cref="CodeSnippetKind"/> value.</value>
		CodeSnippetKind CodeKind { get; }

		/// <summary>
		/// Gets the language of the code.
		/// </summary>
		/// <value>The language.</value>
		string CodeLanguage { get; }

		/// <summary>
		/// Gets the code of the snippet, in which the fields are referred to by their delimited identifiers.
		/// </summary>
		/// <value>The code.</value>
		string CodeText { get; }

		/// <summary>
		/// Gets the declarations of the fields of the snippet.
		/// </summary>
		/// <value>The declarations.</value>
		IEnumerable<ICodeSnippetDeclaration> Declarations { get; }

		/// <summary>
		/// Gets the URL with help about the snippet.
		/// </summary>
		/// <value>The URL.</value>
		string HelpUrl { get; }

		/// <summary>
		/// Gets the namespaces the code needs imported.
		/// </summary>
		/// <value>The namespaces.</value>
		IEnumerable<string> ImportedNamespaces { get; }

		/// <summary>
		/// Gets the keywords of the snippet.
		/// </summary>
		/// <value>The keywords.</value>
		IEnumerable<string> Keywords { get; }

		/// <summary>
		/// Gets the assemblies the code refers to.
		/// </summary>
		/// <value>The assembly references.</value>
		IEnumerable<ICodeSnippetAssemblyReference> References { get; }

		/// <summary>
		/// Gets the ways the snippet may be inserted.
		/// </summary>
		/// <value>A combination of <see cref="CodeSnippetTypes"/> values.</value>
		CodeSnippetTypes SnippetTypes { get; }

	}

}
