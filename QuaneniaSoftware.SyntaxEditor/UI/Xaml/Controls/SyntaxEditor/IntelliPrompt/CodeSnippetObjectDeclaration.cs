using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents an object field of a code snippet, which stands for a value of a type.
	/// </summary>
	public class CodeSnippetObjectDeclaration : CodeSnippetDeclarationBase {

		/// <summary>
		/// Gets or sets the type of the object.
		/// </summary>
		/// <value>The type of the object.</value>
		public string Type { get; set; }

	}

}
