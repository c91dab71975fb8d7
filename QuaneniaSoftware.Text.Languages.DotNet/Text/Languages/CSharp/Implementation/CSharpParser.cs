using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {

	/// <summary>
	/// Parses C# code into a <see cref="CompilationUnit"/> with the <see cref="CSharpGrammar"/>.
	/// </summary>
	public class CSharpParser : DotNetParserBase {

		private static CSharpParser expressionParser;

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpParser"/> class.
		/// </summary>
		public CSharpParser() : this(new CSharpGrammar()) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpParser"/> class.
		/// </summary>
		/// <param name="grammar">The <see cref="Grammar"/> that defines the grammar for this parser.</param>
		public CSharpParser(Grammar grammar) : base(grammar) {}

		/// <summary>
		/// Creates the <see cref="ITokenReader"/> for a parse: it reads the significant tokens of the <see cref="CSharpLexer"/>.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/> from which tokens will be read.</param>
		/// <returns>A <see cref="CSharpTokenReader"/>.</returns>
		public override ITokenReader CreateTokenReader(ITextBufferReader reader) {
			return new CSharpTokenReader(reader, new CSharpLexer());
		}

		/// <summary>
		/// Fills the parse data: the syntax tree, the errors and the preprocessor directives the token reader collected.
		/// </summary>
		/// <param name="parseData">The parse data.</param>
		/// <param name="state">The <see cref="IParserState"/> of the parse.</param>
		protected override void InitializeParseData(LLParseData parseData, IParserState state) {
			// The documentation comments join their declarations before the tree gets its parent links
			CSharpTokenReader tokenReader = (state != null ? state.TokenReader as CSharpTokenReader : null);
			if ((tokenReader != null) && (state.AstNodeBuilder != null) && (state.AstNodeBuilder.RootNode != null))
				AttachDocumentationComments(state.AstNodeBuilder.RootNode, tokenReader.DocumentationComments);

			base.InitializeParseData(parseData, state);

			DotNetParseData dotNetParseData = parseData as DotNetParseData;
			if ((dotNetParseData != null) && (tokenReader != null)) {
				foreach (PreprocessorDirective directive in tokenReader.PreprocessorDirectives)
					dotNetParseData.PreprocessorDirectives.Add(directive);
			}
		}

		/// <summary>
		/// Gives each type and member declaration the documentation comment that directly precedes it.
		/// </summary>
		private static void AttachDocumentationComments(IAstNode node, IDictionary<int, DocumentationComment> comments) {
			if (comments.Count == 0)
				return;

			DocumentationComment comment;
			if ((node.StartOffset.HasValue) && comments.TryGetValue(node.StartOffset.Value, out comment)) {
				TypeDeclaration typeDeclaration = node as TypeDeclaration;
				TypeMemberDeclaration memberDeclaration = node as TypeMemberDeclaration;
				if (typeDeclaration != null)
					typeDeclaration.DocumentationComment = comment;
				else if (memberDeclaration != null)
					memberDeclaration.DocumentationComment = comment;
			}

			// Declarations are found in compilation units, namespaces and type bodies, not in code
			if (node.HasChildren && !(node is Statement) && !(node is Expression)) {
				foreach (IAstNode child in node.Children.ToList()) {
					if (child != null)
						AttachDocumentationComments(child, comments);
				}
			}
		}

		/// <summary>
		/// Parses an expression.
		/// </summary>
		/// <param name="text">The text of the expression.</param>
		/// <returns>The <see cref="IDotNetParseData"/> whose syntax tree is the expression.</returns>
		public static IDotNetParseData ParseExpression(string text) {
			// One expression parser is shared by all calls
			if (expressionParser == null)
				expressionParser = new CSharpParser(new CSharpGrammar(new CSharpGrammarOptions() { RootNonTerminal = DotNetGrammarRootNonTerminal.Expression }));

			ITextBufferReader reader = new StringTextBufferReader(text);
			ParseRequest request = new ParseRequest(Guid.NewGuid().ToString(), reader, expressionParser, null);
			return expressionParser.Parse(request) as IDotNetParseData;
		}

	}

}
