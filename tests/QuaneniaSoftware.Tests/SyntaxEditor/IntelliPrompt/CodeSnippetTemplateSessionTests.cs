using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.SyntaxEditor.IntelliPrompt {

	public class CodeSnippetTemplateSessionTests {

		/// <summary>
		/// The inserted text fills each field with its default, wraps the selected text, keeps an escaped delimiter,
		/// indents the following lines, and records where each field and the end point lie.
		/// </summary>
		[Fact]
		public void BuildsTextWithFields() {
			var snippet = new CodeSnippet() { CodeText = "for ($i$ = 0; $i$ < $n$; $i$++) {\n\t$selected$$end$ // $$\n}" };
			snippet.Declarations.Add(new CodeSnippetLiteralDeclaration() { Id = "i", DefaultText = "x" });
			snippet.Declarations.Add(new CodeSnippetLiteralDeclaration() { Id = "n" });
			var fields = new List<KeyValuePair<TextRange, ICodeSnippetDeclaration>>();

			int endOffset;
			string text = new CodeSnippetTemplateSession(snippet).BuildText("go();", "  ", fields, out endOffset);

			Assert.Equal("for (x = 0; x < n; x++) {\n  \tgo(); // $\n  }", text);
			Assert.Equal(new[] { "x", "x", "n", "x" }, fields.Select(f => text.Substring(f.Key.StartOffset, f.Key.Length)));
			Assert.Equal(new[] { "i", "i", "n", "i" }, fields.Select(f => f.Value.Id));
			Assert.Equal(text.IndexOf("go();") + "go();".Length, endOffset);
		}

	}

}
