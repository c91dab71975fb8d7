using System;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.CSharp.Implementation;
using LLParserSR = QuaneniaSoftware.Products.Text.LLParser.SR;
using LLParserSRName = QuaneniaSoftware.Products.Text.LLParser.SRName;

namespace QuaneniaSoftware.Tests.CSharp {

	/// <summary>
	/// The C# syntax language, with documents of its code.
	/// </summary>
	internal static class CSharpTestLanguage {

		private static readonly Lazy<CSharpSyntaxLanguage> language = new Lazy<CSharpSyntaxLanguage>(delegate {
			// The string tables cannot be loaded on Linux: each message is its key, with its arguments after a colon
			// (the LL parser's strings only where no other test has set them)
			foreach (LLParserSRName name in Enum.GetValues(typeof(LLParserSRName))) {
				if (!LLParserSR.ContainsCustomString(name.ToString()))
					LLParserSR.SetCustomString(name.ToString(), name + ":{0}");
			}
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
