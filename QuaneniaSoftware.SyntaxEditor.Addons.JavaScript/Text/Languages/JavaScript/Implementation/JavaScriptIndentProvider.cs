using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Represents an <see cref="IIndentProvider"/> for JavaScript: smart indent from the enclosing curly and square braces,
	/// and re-indent of a closing brace typed at the start of a line.
	/// </summary>
	public class JavaScriptIndentProvider : DelimiterIndentProvider {

		/// <summary>
		/// Initializes a new instance of the <see cref="JavaScriptIndentProvider"/> class.
		/// </summary>
		public JavaScriptIndentProvider() {
			this.CanAutoIndentSquareBraces = true;
			this.CloseCurlyBraceTokenId = JavaScriptTokenId.CloseCurlyBrace;
			this.CloseSquareBraceTokenId = JavaScriptTokenId.CloseSquareBrace;
			this.OpenCurlyBraceTokenId = JavaScriptTokenId.OpenCurlyBrace;
			this.OpenSquareBraceTokenId = JavaScriptTokenId.OpenSquareBrace;
		}
	}
}
