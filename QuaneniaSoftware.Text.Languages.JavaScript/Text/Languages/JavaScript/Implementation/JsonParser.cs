using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Represents a parser that can parse source code specified according to the rules created by
	/// a specified JSON grammar instance.
	/// </summary>
	public class JsonParser : LLParserBase {

		#region Constructors/Finalizer
		
		/// <summary>
		/// Initializes a new instance of the <see cref="JsonParser"/> class.
		/// </summary>
		public JsonParser() : this(new JsonGrammar()) {
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="JsonParser"/> class.
		/// </summary>
		/// <param name="grammar">A <see cref="Grammar"/>.</param>
		public JsonParser(Grammar grammar) : base(grammar) {
		}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Creates a parse data.
		/// </summary>
		/// <param name="request">A <see cref="IParseRequest"/>.</param>
		/// <param name="state">A <see cref="IParserState"/>.</param>
		/// <returns>A <see cref="IParseData"/>.</returns>
		protected override IParseData CreateParseData(IParseRequest request, IParserState state) {
			// A JSON-specific parse data type is created so consumers can test for IJsonParseData.
			JsonParseData parseData = new JsonParseData();
			
			// Initialize
			this.InitializeParseData(parseData, state);

			return parseData;
		}

		/// <summary>
		/// Creates a token reader.
		/// </summary>
		/// <param name="reader">A <see cref="ITextBufferReader"/>.</param>
		/// <returns>A <see cref="ITokenReader"/>.</returns>
		public override ITokenReader CreateTokenReader(ITextBufferReader reader) {
			// Use a custom token reader
			return new JavaScriptTokenReader(reader, new JsonLexer());
		}

		/// <summary>
		/// Initializes the parser state for the specified parse request.
		/// </summary>
		/// <param name="state">The <see cref="IParserState"/> instance.</param>
		/// <param name="request">The <see cref="IParseRequest"/> instance.</param>
		protected override void InitializeParserState(IParserState state, IParseRequest request) {
			// The base call runs first so the ids set below are not overwritten by the base
			// defaults.
			base.InitializeParserState(state, request);

			// Only targetting important tokens

			if (state != null)
				state.UntargetableParseErrorTokenIds = new int[] { CommonTokenId.Error, JavaScriptTokenId.CommentMultiLine, JavaScriptTokenId.CommentSingleLine };
		}
		#endregion
	}
}
