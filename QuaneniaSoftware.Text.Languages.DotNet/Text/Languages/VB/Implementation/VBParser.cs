using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Text.Languages;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;
using QuaneniaSoftware.Text.Languages.VB;
using QuaneniaSoftware.Text.Languages.VB.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// Represents a Visual Basic .NET language parser.
	/// </summary>
	public class VBParser: DotNetParserBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="VBParser"/> class.
		/// </summary>
		public VBParser(): this(new VBGrammar()) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="VBParser"/> class.
		/// </summary>
		/// <param name="grammar">The <see cref="Grammar"/> this parser uses to parse text.</param>
		public VBParser(Grammar grammar): base(grammar) { }
		
		/// <summary>
		/// Returns a new token reader based on the specified text buffer reader, using a standard <see cref="Lexer"/>.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/> to attach to the token reader.</param>
		/// <returns>A token reader based on the specified text buffer reader, using a standard <see cref="Lexer"/>.</returns>
		public override ITokenReader CreateTokenReader(ITextBufferReader reader) {
			// Each call builds a fresh VBLexer, whereas VBExpressionParser reuses one lexer across
			// its token readers.
			return new VBTokenReader(reader, new VBLexer());
		}

		/// <summary>
		/// Initializes the specified <see cref="LLParseData"/> instance.
		/// </summary>
		/// <param name="parseData">The <see cref="LLParseData"/> instance being initialized.</param>
		/// <param name="state">The <see cref="IParserState"/> instance being used to parse.</param>
		/// <exception cref="ArgumentNullException"><paramref name="state"/> is <c>null</c>.</exception>
		protected override void InitializeParseData(Parsing.LLParser.Implementation.LLParseData parseData, IParserState state) {
		
			// Checked before the base call, so a null state is rejected before any base
			// initialization runs.
			if (state == null)
				throw new ArgumentNullException("state");

			// Base initialization runs first; directives are then appended to whatever collection
			// it leaves on parseData, and nothing is copied when that collection is null.
			base.InitializeParseData(parseData, state);
			
			IDotNetParseData dnParseData = parseData as IDotNetParseData;
			if ((dnParseData != null) && (dnParseData.PreprocessorDirectives != null)) {
				// Directives are copied only when the reader is a VBTokenReader; any other reader
				// leaves the parse data's directive list as the base left it.
				VBTokenReader tokenReader = state.TokenReader as VBTokenReader;
				if ((tokenReader != null) && (tokenReader.PreprocessorDirectives != null)) {
					// Entries are appended in reader order, and existing entries are neither
					// cleared nor checked for duplicates.
					foreach (PreprocessorDirective directive in tokenReader.PreprocessorDirectives)
						dnParseData.PreprocessorDirectives.Add(directive);
				}
			}
		}

		/// <summary>
		/// Initializes the specified parsing state.
		/// </summary>
		/// <param name="state">The <see cref="IParserState"/> instance being used to parse.</param>
		/// <param name="request">The <see cref="IParseRequest"/> being processed.</param>
		protected override void InitializeParserState(IParserState state, IParseRequest request) {
			base.InitializeParserState(state, request);
			if (state != null) {
				// Assigned after the base call, so this list replaces any value the base put on
				// the state.
				state.UntargetableParseErrorTokenIds = new int[] { 
					-1, 
					VBTokenId.LineContinuation, 
					VBTokenId.LineTerminator 
				};
			}
		}
		
		/// <summary>
		/// Shared by all ParseExpression calls; created on first use and never reset.
		/// </summary>
		private static VBExpressionParser expressionParser;

		/// <summary>
		///	Parses the specified Visual Basic expression text.
		/// </summary>
		/// <param name="text">The text to parse.</param>
		/// <returns>A <see cref="IDotNetParseData" /> that represents the result of parsing the code.</returns>
		public static IDotNetParseData ParseExpression(String text) {

			// Create the expression parser lazily			
			if (expressionParser == null)
				expressionParser = new VBExpressionParser();

			// Create a reader
			ITextBufferReader reader = new StringTextBufferReader(text);
			
			// Create the ParseRequest
			ParseRequest request = new ParseRequest(Guid.NewGuid().ToString(), reader, expressionParser, null);
			
			// Parse the expression
			return expressionParser.Parse(request) as IDotNetParseData;
		}

		// An inner class to parse expressions
		private class VBExpressionParser: VBParser {
		
			/// <summary>
			/// Created on the first CreateTokenReader call, then shared by every token reader this
			/// instance returns.
			/// </summary>
			private VBLexer lexer;
			
			/// <summary>
			/// Rooting the grammar at Expression makes the input parse as one expression rather
			/// than a whole compilation unit.
			/// </summary>
			public VBExpressionParser() : base(new VBGrammar(new VBGrammarOptions() { RootNonTerminal = DotNetGrammarRootNonTerminal.Expression })) { }

			/// <summary>
			/// Returns a new token reader based on the specified text buffer reader, using a standard <see cref="Lexer"/>.
			/// </summary>
			/// <param name="reader">The <see cref="ITextBufferReader"/> to attach to the token reader.</param>
			/// <returns>A token reader based on the specified text buffer reader, using a standard <see cref="Lexer"/>.</returns>
			public override ITokenReader CreateTokenReader(ITextBufferReader reader) {
				if (this.lexer == null)
					this.lexer = new VBLexer();
				return new VBTokenReader(reader, this.lexer);
			}
		}
	}
}
