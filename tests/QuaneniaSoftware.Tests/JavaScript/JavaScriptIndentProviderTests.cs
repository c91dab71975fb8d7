using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.JavaScript {

	/// <summary>
	/// The JavaScript and JSON indent providers give a line of JavaScript or JSON the indent of its enclosing brace, one level in, and a
	/// closing brace the indent of its opening line.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class JavaScriptIndentProviderTests {

		private static int GetIndentAmount(CodeDocument document, IIndentProvider provider, int line) {
			document.TabSize = 4;
			ITextSnapshotLine snapshotLine = document.CurrentSnapshot.Lines[line];
			return provider.GetIndentAmount(new TextSnapshotOffset(document.CurrentSnapshot, snapshotLine.FirstNonWhitespaceCharacterOffset), -1);
		}

		/// <summary>
		/// JavaScript lines are indented by the curly and square braces around them; matched pairs before them are passed over.
		/// </summary>
		[Theory]
		[InlineData(1, 4)]
		[InlineData(2, 8)]
		[InlineData(3, 4)]
		[InlineData(4, 4)]
		[InlineData(5, 0)]
		public void JavaScriptLineIsIndented(int line, int expected) {
			CodeDocument document = JavaScriptTestLanguage.CreateJavaScriptDocument("function f() {\n    var a = [\n1,\n];\nif (a) { a(); }\n}");

			Assert.Equal(expected, GetIndentAmount(document, new JavaScriptIndentProvider(), line));
		}

		/// <summary>
		/// JSON lines are indented by the objects and arrays around them.
		/// </summary>
		[Theory]
		[InlineData(1, 4)]
		[InlineData(2, 8)]
		[InlineData(3, 4)]
		[InlineData(4, 0)]
		public void JsonLineIsIndented(int line, int expected) {
			CodeDocument document = JavaScriptTestLanguage.CreateJsonDocument("{\n    \"a\": [\n1\n]\n}");

			Assert.Equal(expected, GetIndentAmount(document, new JsonIndentProvider(), line));
		}

	}

}
