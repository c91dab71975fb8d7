using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Languages.Xml.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
	/// <summary>
	/// Represents an XML parser.
	/// </summary>
	public class XmlParser : XmlParserBase {
		
		/// <summary>
		/// Initializes a new instance of the <see cref="XmlParser"/> class.
		/// </summary>
		public XmlParser() : this(new XmlGrammar()) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlParser"/> class.
		/// </summary>
		/// <param name="grammar">A custom <see cref="Grammar" /> to use.</param>
		public XmlParser(Grammar grammar) : base(grammar) {}
		
		/// <summary>
		/// Creates a <see cref="ITokenReader"/> instance to be used by the parser.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/> to create the token reader from.</param>
		/// <returns>A <see cref="ITokenReader"/> instance.</returns>
		public override ITokenReader CreateTokenReader(ITextBufferReader reader) {
			// A new lexer and classification provider are created per reader, so parses share no
			// token reader state.
			return new XmlTokenReader(reader, new XmlLexer(new XmlClassificationTypeProvider()));
		}
	}
}
