using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.JavaScript {

	/// <summary>
	/// The JavaScript formatter sets the spacing between tokens, places opening braces and indents JavaScript by block depth.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class JavaScriptTextFormatterTests {

		private const string Snippet = "function f(a,b){\nvar x=a+b;\nif(x>1){\nreturn x;\n}\nelse{\nreturn !x;\n}\n}";

		private static string Format(string text, bool isOpeningBraceOnNewLine) {
			CodeDocument document = JavaScriptTestLanguage.CreateJavaScriptDocument(text);
			document.TabSize = 2;
			document.AutoConvertTabsToSpaces = true;
			JavaScriptTextFormatter formatter = new JavaScriptTextFormatter() { IsOpeningBraceOnNewLine = isOpeningBraceOnNewLine };
			formatter.Format(document.CurrentSnapshot.SnapshotRange);
			return document.CurrentSnapshot.Text;
		}

		/// <summary>
		/// Tokens are spaced, lines are indented by block depth, and an opening brace stays on its line or moves to a
		/// new one as the option says.
		/// </summary>
		[Theory]
		[InlineData(false, "function f(a, b) {\n  var x = a + b;\n  if (x > 1) {\n    return x;\n  }\n  else {\n    return !x;\n  }\n}\n")]
		[InlineData(true, "function f(a, b)\n{\n  var x = a + b;\n  if (x > 1)\n  {\n    return x;\n  }\n  else\n  {\n    return !x;\n  }\n}\n")]
		public void SnippetIsFormatted(bool isOpeningBraceOnNewLine, string expected) {
			Assert.Equal(expected, Format(Snippet, isOpeningBraceOnNewLine));
		}

		/// <summary>
		/// A return or continue that ends at its semicolon gets no space before it; one followed by a value or label
		/// keeps a single space.
		/// </summary>
		[Theory]
		[InlineData("while(a){\ncontinue;\n}", "while (a) {\n  continue;\n}\n")]
		[InlineData("function f(){\nreturn;\n}", "function f() {\n  return;\n}\n")]
		[InlineData("function f(){\nreturn(a);\n}", "function f() {\n  return (a);\n}\n")]
		public void KeywordIsSpacedFromWhatFollows(string text, string expected) {
			Assert.Equal(expected, Format(text, false));
		}

	}

}
