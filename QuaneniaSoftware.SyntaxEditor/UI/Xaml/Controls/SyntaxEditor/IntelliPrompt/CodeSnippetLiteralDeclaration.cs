using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a literal field of a code snippet, whose text is typed as is.
	/// </summary>
	public class CodeSnippetLiteralDeclaration : CodeSnippetDeclarationBase {
	}

}
