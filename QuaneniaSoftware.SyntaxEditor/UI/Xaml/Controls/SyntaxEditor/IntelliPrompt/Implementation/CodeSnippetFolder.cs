using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Represents a folder of code snippets.
	/// </summary>
	public class CodeSnippetFolder : ICodeSnippetFolder {

		private List<ICodeSnippetFolder> folders = new List<ICodeSnippetFolder>();
		private List<ICodeSnippetMetadata> items = new List<ICodeSnippetMetadata>();

		/// <summary>
		/// Initializes a new instance of the <see cref="CodeSnippetFolder"/> class.
		/// </summary>
		/// <param name="name">The name of the folder.</param>
		public CodeSnippetFolder(string name) {
			this.Name = name;
		}

		/// <summary>
		/// Gets the child folders.
		/// </summary>
		public IList<ICodeSnippetFolder> Folders {
			get {
				return this.folders;
			}
		}

		IEnumerable<ICodeSnippetFolder> ICodeSnippetFolder.Folders {
			get {
				return this.folders;
			}
		}

		/// <summary>
		/// Gets the snippets in the folder.
		/// </summary>
		public IList<ICodeSnippetMetadata> Items {
			get {
				return this.items;
			}
		}

		IEnumerable<ICodeSnippetMetadata> ICodeSnippetFolder.Items {
			get {
				return this.items;
			}
		}

		/// <summary>
		/// Gets or sets the name of the folder.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Returns the name of the folder.
		/// </summary>
		/// <returns>The name of the folder.</returns>
		public override string ToString() {
			return this.Name;
		}

	}

}
