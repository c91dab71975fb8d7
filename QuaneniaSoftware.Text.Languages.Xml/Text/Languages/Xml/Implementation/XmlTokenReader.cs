namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

	/// <summary>
	/// Represents the token reader of the XML parser, which reads the tokens of an <see cref="XmlLexer"/>.
	/// </summary>
	/// <remarks>
	/// The text between tags (<see cref="XmlTokenId.Default"/>, <see cref="XmlTokenId.Entity"/>, <see cref="XmlTokenId.Identifier"/>
	/// and <see cref="XmlTokenId.Whitespace"/> tokens) is no part of the <see cref="XmlGrammar"/> and is skipped.
	/// </remarks>
	public class XmlTokenReader : MergableTokenReader {

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlTokenReader"/> class.
		/// </summary>
		/// <param name="reader">The text buffer reader.</param>
		/// <param name="lexer">The <see cref="XmlLexer"/> that reads the tokens.</param>
		public XmlTokenReader(ITextBufferReader reader, XmlLexer lexer) : base(reader, lexer) {
		}

		/// <summary>
		/// Gets the next token that is not text between tags.
		/// </summary>
		/// <returns>An <see cref="IToken"/> instance.</returns>
		protected override IToken GetNextToken() {
			IToken token = base.GetNextToken();
			while ((token != null) && (token.Id >= XmlTokenId.Default) && (token.Id <= XmlTokenId.Whitespace))
				token = base.GetNextToken();
			return token;
		}

	}
}
