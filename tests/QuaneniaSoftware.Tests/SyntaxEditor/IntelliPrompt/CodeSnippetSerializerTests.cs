/*
 * Checks that the code snippet serializer reads Visual Studio snippet XML into an ICodeSnippet and
 * writes back XML that reads the same. It also checks that a snippet with no declared types is
 * marked able to surround a selection when its code holds $selected$. Each test parses from an
 * in-memory UTF-8 stream.
 */
using System.IO;
using System.Linq;
using System.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.SyntaxEditor.IntelliPrompt {

	public class CodeSnippetSerializerTests {

		/// <summary>
		/// One snippet that uses most header and snippet elements: two snippet types, a Kind of
		/// "method body", a literal and a non-editable object declaration, and code that uses both
		/// fields plus the $selected$ and $end$ markers.
		/// </summary>
		private const string SnippetXml =
			"<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
			"<CodeSnippets xmlns=\"http://schemas.microsoft.com/VisualStudio/2005/CodeSnippet\">" +
			"<CodeSnippet Format=\"1.0.0\">" +
			"<Header><Title>for</Title><Shortcut>for</Shortcut><Description>Loop</Description><Author>Me</Author>" +
			"<Keywords><Keyword>loop</Keyword></Keywords>" +
			"<SnippetTypes><SnippetType>Expansion</SnippetType><SnippetType>SurroundsWith</SnippetType></SnippetTypes></Header>" +
			"<Snippet>" +
			"<Imports><Import><Namespace>System</Namespace></Import></Imports>" +
			"<References><Reference><Assembly>System.dll</Assembly></Reference></References>" +
			"<Declarations>" +
			"<Literal><ID>index</ID><ToolTip>Index</ToolTip><Default>i</Default></Literal>" +
			"<Object Editable=\"false\"><ID>max</ID><Type>System.Int32</Type><Default>length</Default></Object>" +
			"</Declarations>" +
			"<Code Language=\"csharp\" Kind=\"method body\"><![CDATA[for (int $index$ = 0; $index$ < $max$; $index$++) { $selected$ $end$ }]]></Code>" +
			"</Snippet></CodeSnippet></CodeSnippets>";

		/// <summary>
		/// Single() makes the helper fail unless the stream holds exactly one snippet.
		/// </summary>
		private static ICodeSnippet Load(string xml) {
			using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
				return new CodeSnippetSerializer().LoadFromStream(stream).Single();
		}

		/// <summary>
		/// A snippet file reads into a snippet with its header, fields (literal and typed object), imports, references and code,
		/// and written back it reads the same.
		/// </summary>
		[Fact]
		public void ReadsAndWritesSnippet() {
			ICodeSnippet snippet = Load(SnippetXml);

			string written;
			using (var stream = new MemoryStream()) {
				new CodeSnippetSerializer().SaveToStream(stream, snippet);
				// ToArray returns every written byte whatever the stream position, so the saved
				// XML is read without rewinding.
				written = Encoding.UTF8.GetString(stream.ToArray());
			}

			// The same checks run on the snippet as first read and on the one reloaded from the
			// saved XML, so anything lost in writing fails here.
			foreach (ICodeSnippet loaded in new[] { snippet, Load(written) }) {
				Assert.Equal("for", loaded.Shortcut);
				Assert.Equal(CodeSnippetTypes.Expansion | CodeSnippetTypes.SurroundsWith, loaded.SnippetTypes);
				// The Kind text "method body" maps to MemberBody.
				Assert.Equal(CodeSnippetKind.MemberBody, loaded.CodeKind);
				Assert.Equal(new[] { "loop" }, loaded.Keywords);
				Assert.Equal(new[] { "System" }, loaded.ImportedNamespaces);
				Assert.Equal("System.dll", loaded.References.Single().Assembly);
				Assert.Equal("for (int $index$ = 0; $index$ < $max$; $index$++) { $selected$ $end$ }", loaded.CodeText);

				var declarations = loaded.Declarations.ToArray();
				Assert.IsType<CodeSnippetLiteralDeclaration>(declarations[0]);
				// The order is Id, DefaultText, ToolTip, matching the literal's ID, Default and
				// ToolTip elements.
				Assert.Equal(new[] { "index", "i", "Index" }, new[] { declarations[0].Id, declarations[0].DefaultText, declarations[0].ToolTip });
				var objectDeclaration = Assert.IsType<CodeSnippetObjectDeclaration>(declarations[1]);
				Assert.Equal("System.Int32", objectDeclaration.Type);
				Assert.False(objectDeclaration.IsEditable);
			}
		}

		/// <summary>
		/// A snippet that declares no type but uses the selected-text marker can surround a selection.
		/// </summary>
		[Theory]
		[InlineData("try { $selected$ } finally { }", CodeSnippetTypes.SurroundsWith)]
		[InlineData("try { } finally { }", CodeSnippetTypes.None)]
		public void InfersSurroundsWithFromSelectedMarker(string code, CodeSnippetTypes expected) {
			// A minimal snippet with no Format, SnippetTypes or declarations; only the code
			// changes between the cases, and Expansion is not inferred in either.
			ICodeSnippet snippet = Load(
				"<CodeSnippets xmlns=\"http://schemas.microsoft.com/VisualStudio/2005/CodeSnippet\"><CodeSnippet><Header><Title>t</Title></Header>" +
				"<Snippet><Code Language=\"csharp\"><![CDATA[" + code + "]]></Code></Snippet></CodeSnippet></CodeSnippets>");

			Assert.Equal(expected, snippet.SnippetTypes);
		}

	}

}
