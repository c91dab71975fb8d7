using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript.Implementation;
using JavaScriptSR = QuaneniaSoftware.Products.Text.Addons.JavaScript.SR;
using JavaScriptSRName = QuaneniaSoftware.Products.Text.Addons.JavaScript.SRName;

namespace QuaneniaSoftware.Tests.JavaScript {

	/// <summary>
	/// The JavaScript and JSON languages as their syntax languages join them (the JavaScript and JSON lexers and parsers), without the
	/// editor's services.
	/// </summary>
	internal static class JavaScriptTestLanguage {

		private static readonly Lazy<bool> strings = new Lazy<bool>(delegate {
			// The string tables cannot be loaded on Linux: each message is its key, with its arguments after a colon
			// (the LL parser's strings only where no other test has set them)
			foreach (JavaScriptSRName name in Enum.GetValues(typeof(JavaScriptSRName)))
				JavaScriptSR.SetCustomString(name.ToString(), name + ":{0}");
			LLParser.LLParserTests.SetStrings();
			return true;
		});

		private static readonly Lazy<SyntaxLanguage> javaScript = new Lazy<SyntaxLanguage>(delegate {
			bool ready = strings.Value;
			SyntaxLanguage result = new SyntaxLanguage("JavaScript");
			result.RegisterLexer(new JavaScriptLexer());
			result.RegisterParser(new JavaScriptParser(new JavaScriptGrammar()));
			return result;
		});

		private static readonly Lazy<SyntaxLanguage> json = new Lazy<SyntaxLanguage>(delegate {
			bool ready = strings.Value;
			SyntaxLanguage result = new SyntaxLanguage("JSON");
			result.RegisterLexer(new JsonLexer());
			result.RegisterParser(new JsonParser());
			return result;
		});

		/// <summary>
		/// Returns a document of the JavaScript language with the specified text, parsed.
		/// </summary>
		public static CodeDocument CreateJavaScriptDocument(string text) {
			CodeDocument document = new CodeDocument();
			document.Language = javaScript.Value;
			document.SetText(text);
			return document;
		}

		/// <summary>
		/// Returns a document of the JSON language with the specified text, parsed.
		/// </summary>
		public static CodeDocument CreateJsonDocument(string text) {
			CodeDocument document = new CodeDocument();
			document.Language = json.Value;
			document.SetText(text);
			return document;
		}

	}

}
