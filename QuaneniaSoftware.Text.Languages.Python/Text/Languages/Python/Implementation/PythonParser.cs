using System;
using System.Linq;

using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Text.Lexing;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {
	/// <summary>
	/// Implements an IParser that parses Python source with an LL(1) grammar.
	/// </summary>
	public class PythonParser : LLParserBase {

		// Fields
		private static PythonExpressionParser expressionParser;

        /// <summary>
        /// Initializes a new instance of the <see cref="PythonParser"/> class using a default <see cref="PythonVersion"/> of Version3.
        /// </summary>
        public PythonParser()
            : this(PythonVersion.Version3) { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PythonParser"/> class.
        /// </summary>
        /// <param name="version">The <see cref="PythonVersion"/> to use to parse.</param>
        public PythonParser(PythonVersion version)
            : this(version, new PythonGrammar(new PythonGrammarOptions() { Version = version })) { 
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="PythonParser"/> class.
		/// </summary>
		/// <param name="version">The <see cref="PythonVersion"/> to use to parse.</param>
		/// <param name="grammar">The <see cref="Grammar"/> that defines the grammar for this parser.</param>
		public PythonParser(PythonVersion version, Grammar grammar)
			: base(grammar) {
			// The version is fixed here and later drives the lexer created for each token reader.
			this.Version = version;
		}

		/// <summary>
		/// Creates the custom IParseData instance to be used during a single parse request.
		/// </summary>
		/// <param name="request">The IParseRequest that is about to execute.</param>
		/// <param name="state">The IParserState that will be used for the parse request.</param>
		/// <returns>The custom IParseData instance to be used during a single parse request.</returns>
		protected override IParseData CreateParseData(IParseRequest request, IParserState state) {
			// Parse data is a PythonParseData so that ParseExpression can return the result as
			// IPythonParseData.
			PythonParseData result = new PythonParseData();
			this.InitializeParseData(result, state);
			return result;
		}

		/// <summary>
		/// Creates a new ITokenReader instance to use with this parser.
		/// </summary>
		/// <param name="reader">The ITextBufferReader from which tokens will be read.</param>
		/// <returns>An ITokenReader instance.</returns>
		public override ITokenReader CreateTokenReader(ITextBufferReader reader) {
			// Each token reader gets its own lexer for this parser's version, so readers share no
			// lexer state.
			return new PythonTokenReader(reader, new PythonLexer(this.Version));
		}

		/// <summary>
		/// Initializes the parser state using the specified IParseRequest.
		/// </summary>
		/// <param name="state">The IParserState to be initialized.</param>
		/// <param name="request">The IParseRequest defining the source to parse.</param>
		protected override void InitializeParserState(IParserState state, IParseRequest request) {
			base.InitializeParserState(state, request);

			// The state may be null. The token ids below then get no adjusted error placement.
			if (state != null) {
				// Set parse errors on certain tokens to occur one index higher (usually outside of the body)
				state.UntargetableParseErrorTokenIds = new int[] { -1, PythonTokenId.LineContinuation, PythonTokenId.LineTerminator };

				// Update the parser state with some information from the request
				if ((request != null) && (request.Snapshot != null) && (request.Snapshot.Document != null)) {
					// Update the parser state's tab size
					var tabbedTokenReader = state.TokenReader as PythonTokenReader;
					// Indentation is counted with the document's tab size so indent and dedent
					// levels match the editor. Readers of other types keep their own setting.
					if (tabbedTokenReader != null)
						tabbedTokenReader.TabSize = request.Snapshot.Document.TabSize;
				}
			}
		}

		/// <summary>
		/// Parses an expression into a parse tree.
		/// </summary>
		/// <param name="version">The <see cref="PythonVersion"/> to use to parse.</param>
		/// <param name="text">The expression to parse.</param>
		/// <returns>An <see cref="IPythonParseData"/> instance.</returns>
		public static IPythonParseData ParseExpression(PythonVersion version, string text) {
			// Create a shared expression parser instance
			if ((expressionParser == null) || (expressionParser.Version != version))
				expressionParser = new PythonExpressionParser(version);

			ITextBufferReader reader = new StringTextBufferReader(text);
			// A new Guid gives each expression request a key of its own, so separate calls never
			// share a request identity.
			ParseRequest request = new ParseRequest(Guid.NewGuid().ToString(), reader, expressionParser, null);
			// The result is null if the parse does not yield IPythonParseData.
			return expressionParser.Parse(request) as IPythonParseData;
		}

		/// <summary>
		/// Gets the <see cref="PythonVersion"/> that the parser is parsing to.
		/// </summary>
		/// <value>The <see cref="PythonVersion"/> that the parser is parsing to.</value>
		public PythonVersion Version {
			get;
			private set;
		}
    
		/// <summary>
		/// Implementation of a Python expression parser.
		/// </summary>
		private class PythonExpressionParser : PythonParser {
			private PythonLexer lexer;

			/// <summary>
			/// The grammar is rooted at Expression, so the text is parsed as one expression rather
			/// than as a module.
			/// </summary>
			public PythonExpressionParser(PythonVersion version)
				: base(version, new PythonGrammar(new PythonGrammarOptions() { RootNonTerminal = PythonGrammarRootNonTerminal.Expression })) {
			}

			public override ITokenReader CreateTokenReader(ITextBufferReader reader) {
				// One lexer is created on first use and reused by every token reader this parser
				// creates.
				if (this.lexer == null)
					this.lexer = new PythonLexer(this.Version);

				return new PythonTokenReader(reader, this.lexer);
			}
		}
	}
}
