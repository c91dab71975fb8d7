using QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Represents a parser that can parse JavaScript source code according to the rules of a specified grammar.
	/// </summary>
	public class JavaScriptParser : LLParserBase {

		#region Constructors/Finalizer

		/// <summary>
		/// Initializes a new instance of the <see cref="JavaScriptParser"/> class.
		/// </summary>
		/// <param name="grammar">A <see cref="Grammar"/>, usually a <see cref="JavaScriptGrammar"/>.</param>
		public JavaScriptParser(Grammar grammar) : base(grammar) {
		}

		#endregion

		#region Methods

		/// <summary>
		/// Counts every name of the tree in the symbol table.
		/// </summary>
		/// <param name="symbolTable">The symbol table to fill.</param>
		/// <param name="astNode">The node whose names are counted.</param>
		private static void AddSymbols(JavaScriptSymbolTable symbolTable, IAstNode astNode) {
			SimpleName simpleName = astNode as SimpleName;
			if ((simpleName != null) && (!string.IsNullOrEmpty(simpleName.Text)))
				symbolTable.IncrementSymbolUsage(simpleName.Text);

			if (astNode.HasChildren) {
				foreach (IAstNode childNode in astNode.Children) {
					if (childNode != null)
						AddSymbols(symbolTable, childNode);
				}
			}
		}

		/// <summary>
		/// Creates a parse data, with the symbol table of the names the tree uses.
		/// </summary>
		/// <param name="request">A <see cref="IParseRequest"/>.</param>
		/// <param name="state">A <see cref="IParserState"/>.</param>
		/// <returns>A <see cref="IParseData"/>.</returns>
		protected override IParseData CreateParseData(IParseRequest request, IParserState state) {
			JavaScriptParseData parseData = new JavaScriptParseData();
			this.InitializeParseData(parseData, state);

			if (parseData.Ast != null)
				AddSymbols(parseData.SymbolTableCore, parseData.Ast);

			return parseData;
		}

		/// <summary>
		/// Creates a token reader that skips whitespace, line terminators and comments.
		/// </summary>
		/// <param name="reader">A <see cref="ITextBufferReader"/>.</param>
		/// <returns>A <see cref="ITokenReader"/>.</returns>
		public override ITokenReader CreateTokenReader(ITextBufferReader reader) {
			return new JavaScriptTokenReader(reader, new JavaScriptLexer());
		}

		/// <summary>
		/// Initializes the parser state for the specified parse request.
		/// </summary>
		/// <param name="state">The <see cref="IParserState"/> instance.</param>
		/// <param name="request">The <see cref="IParseRequest"/> instance.</param>
		protected override void InitializeParserState(IParserState state, IParseRequest request) {
			base.InitializeParserState(state, request);

			// Errors are not placed on unmatched text or comments
			if (state != null)
				state.UntargetableParseErrorTokenIds = new int[] { CommonTokenId.Error, JavaScriptTokenId.CommentMultiLine, JavaScriptTokenId.CommentSingleLine };
		}

		#endregion
	}
}
