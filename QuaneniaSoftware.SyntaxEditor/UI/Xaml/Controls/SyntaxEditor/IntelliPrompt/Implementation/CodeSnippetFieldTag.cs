using System;
using QuaneniaSoftware.Text.Tagging;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Represents a tag over a field of an inserted code snippet that is being filled in.
	/// </summary>
	public class CodeSnippetFieldTag : ITag {

		/// <summary>
		/// Initializes a new instance of the <see cref="CodeSnippetFieldTag"/> class.
		/// </summary>
		/// <param name="declaration">The <see cref="ICodeSnippetDeclaration"/> of the field.</param>
		public CodeSnippetFieldTag(ICodeSnippetDeclaration declaration) {
			if (declaration == null)
				throw new ArgumentNullException("declaration");
			this.Declaration = declaration;
		}

		/// <summary>
		/// Gets the declaration of the field.
		/// </summary>
		/// <value>The <see cref="ICodeSnippetDeclaration"/> of the field.</value>
		public ICodeSnippetDeclaration Declaration { get; private set; }

		/// <summary>
		/// Gets or sets whether the field is the active one, where the caret is being moved between fields.
		/// </summary>
		/// <value><c>true</c> if the field is active; otherwise, <c>false</c>.</value>
		public bool IsActive { get; set; }

	}

}
