using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a code snippet: a piece of code with fields the user fills in.
	/// </summary>
	public class CodeSnippet : ICodeSnippet {

		private List<ICodeSnippetDeclaration> declarations = new List<ICodeSnippetDeclaration>();
		private List<string> importedNamespaces = new List<string>();
		private List<string> keywords = new List<string>();
		private List<ICodeSnippetAssemblyReference> references = new List<ICodeSnippetAssemblyReference>();

		/// <summary>
		/// Gets or sets the author of the snippet.
		/// </summary>
		public string Author { get; set; }

		/// <summary>
		/// Gets or sets the delimiter that surrounds field identifiers in <see cref="CodeText"/>; <see langword="null"/> means <c>$</c>.
		/// </summary>
		public string CodeDelimiter { get; set; }

		/// <summary>
		/// Gets or sets the kind of code the snippet contains.
		/// </summary>
		public CodeSnippetKind CodeKind { get; set; }

		/// <summary>
		/// Gets or sets the language of the code.
		/// </summary>
		public string CodeLanguage { get; set; }

		/// <summary>
		/// Gets or sets the code of the snippet.
		/// </summary>
		public string CodeText { get; set; }

		/// <summary>
		/// Gets the declarations of the fields of the snippet.
		/// </summary>
		public IList<ICodeSnippetDeclaration> Declarations {
			get {
				return this.declarations;
			}
		}

		IEnumerable<ICodeSnippetDeclaration> ICodeSnippet.Declarations {
			get {
				return this.declarations;
			}
		}

		/// <summary>
		/// Gets or sets the description of the snippet.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the URL with help about the snippet.
		/// </summary>
		public string HelpUrl { get; set; }

		/// <summary>
		/// Gets the namespaces the code needs imported.
		/// </summary>
		public IList<string> ImportedNamespaces {
			get {
				return this.importedNamespaces;
			}
		}

		IEnumerable<string> ICodeSnippet.ImportedNamespaces {
			get {
				return this.importedNamespaces;
			}
		}

		/// <summary>
		/// Gets the keywords of the snippet.
		/// </summary>
		public IList<string> Keywords {
			get {
				return this.keywords;
			}
		}

		IEnumerable<string> ICodeSnippet.Keywords {
			get {
				return this.keywords;
			}
		}

		/// <summary>
		/// Gets the assemblies the code refers to.
		/// </summary>
		public IList<ICodeSnippetAssemblyReference> References {
			get {
				return this.references;
			}
		}

		IEnumerable<ICodeSnippetAssemblyReference> ICodeSnippet.References {
			get {
				return this.references;
			}
		}

		/// <summary>
		/// Gets or sets the shortcut typed to insert the snippet.
		/// </summary>
		public string Shortcut { get; set; }

		/// <summary>
		/// Gets or sets the ways the snippet may be inserted.
		/// </summary>
		public CodeSnippetTypes SnippetTypes { get; set; }

		/// <summary>
		/// Gets or sets the title of the snippet.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Returns the title of the snippet.
		/// </summary>
		/// <returns>The title of the snippet.</returns>
		public override string ToString() {
			return this.Title;
		}

	}

}
