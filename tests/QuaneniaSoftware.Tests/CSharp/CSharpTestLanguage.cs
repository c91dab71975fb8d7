using System;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.CSharp.Implementation;

namespace QuaneniaSoftware.Tests.CSharp {

	/// <summary>
	/// The C# syntax language, with documents of its code.
	/// </summary>
	internal static class CSharpTestLanguage {

		private static readonly Lazy<CSharpSyntaxLanguage> language = new Lazy<CSharpSyntaxLanguage>(delegate {
			LLParser.LLParserTests.SetStrings();
			return new CSharpSyntaxLanguage();
		});

		/// <summary>
		/// Returns a document of the C# language with the specified text, parsed.
		/// </summary>
		public static CodeDocument CreateDocument(string text) {
			CodeDocument document = new CodeDocument();
			document.Language = language.Value;
			document.SetText(text);
			return document;
		}

	}

}
