using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Xml;
using QuaneniaSoftware.Text.Languages.Xml.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Tests.Lexing;
using XmlSR = QuaneniaSoftware.Products.Text.Addons.Xml.SR;
using XmlSRName = QuaneniaSoftware.Products.Text.Addons.Xml.SRName;

namespace QuaneniaSoftware.Tests.Xml {

	/// <summary>
	/// The XML language as the XML syntax language joins it (the XML lexer and grammar, read through the XML token reader),
	/// without the editor's classification types.
	/// </summary>
	internal static class XmlTestLanguage {

		/// <summary>
		/// The parser of the XML syntax language, with a lexer that has no classification types.
		/// </summary>
		private class Parser : XmlParserBase {
			public Parser() : base(new XmlGrammar()) {}

			public override ITokenReader CreateTokenReader(ITextBufferReader reader) {
				return new XmlTokenReader(reader, new XmlLexer(new XmlLexerTests.NoClassificationTypes()));
			}
		}

		private static readonly Lazy<SyntaxLanguage> language = new Lazy<SyntaxLanguage>(delegate {
			// The string tables cannot be loaded on Linux: each message is its key, with its arguments after a colon
			// (the LL parser's strings only where no other test has set them)
			foreach (XmlSRName name in Enum.GetValues(typeof(XmlSRName)))
				XmlSR.SetCustomString(name.ToString(), name + ":{0}");
			LLParser.LLParserTests.SetStrings();

			SyntaxLanguage result = new SyntaxLanguage("XML");
			result.RegisterLexer(new XmlLexer(new XmlLexerTests.NoClassificationTypes()));
			result.RegisterParser(new Parser());
			return result;
		});

		/// <summary>
		/// Returns a document of the XML language with the specified text, parsed.
		/// </summary>
		public static CodeDocument CreateDocument(string text) {
			CodeDocument document = new CodeDocument();
			document.Language = language.Value;
			document.SetText(text);
			return document;
		}

	}

}
