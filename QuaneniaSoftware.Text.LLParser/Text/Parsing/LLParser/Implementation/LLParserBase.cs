namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	using QuaneniaSoftware.Products.Text.LLParser;
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using System;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Represents the base implementation of an LL parser.
	/// </summary>
	public abstract class LLParserBase : ParserBase, ILLParser {
	
		/// <summary>
		/// Assigns the parent references for the specified <see cref="IAstNode"/> tree recursively.
		/// </summary>
		/// <param name="astNode">The specified <see cref="IAstNode"/></param>
		private static void AssignAstNodeParentReferences(IAstNode astNode) {
			// Parent links are set after the parse, once the whole tree is built; null children
			// are skipped and keep no parent.
			if (astNode.HasChildren) {
				foreach (IAstNode childAstNode in astNode.Children) {
					if (childAstNode != null) {
						childAstNode.Parent = astNode;
						AssignAstNodeParentReferences(childAstNode);
					}
				}
			}
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="LLParserBase"/> class.
		/// </summary>
		/// <param name="grammar">The grammar.</param>
		protected LLParserBase(Grammar grammar) : base((grammar != null ? grammar.Key : "LLParser")) {
			if (grammar == null) throw new ArgumentNullException("grammar");
			// Compiling here ensures CompiledData is ready when Parse runs.
			if (!grammar.IsCompiled) grammar.Compile();
			this.Grammar = grammar;
		}

		/// <summary>
		/// Creates a <see cref="IParseData"/> based upon the specified <see cref="IParseRequest"/> and <see cref="IParserState"/>.
		/// </summary>
		/// <param name="request">The <see cref="IParseRequest"/>.</param>
		/// <param name="state">The <see cref="IParserState"/>.</param>
		protected virtual IParseData CreateParseData(IParseRequest request, IParserState state) {
			LLParseData parseData = new LLParseData();
			this.InitializeParseData(parseData, state);
			return parseData;
		}

		/// <summary>
		/// Creates a <see cref="IParserState"/>.
		/// </summary>
		/// <param name="tokenReader">The <see cref="ITokenReader"/>.</param>
		/// <param name="astNodeBuilder">The <see cref="IAstNodeBuilder"/>.</param>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> being parsed.</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ast")]
		protected virtual IParserState CreateParserState(ITokenReader tokenReader, IAstNodeBuilder astNodeBuilder, ITextSnapshot snapshot) {
			return new ParserState(this, tokenReader, astNodeBuilder, snapshot);
		}

		/// <summary>
		/// Gets the grammar used by the parser.
		/// </summary>
		/// <value>A <see cref="Grammar"/>.</value>
		public Grammar Grammar { get; private set; }

		#region ILLParser Methods

		/// <summary>
		/// Initializes a specified <see cref="LLParseData"/>.
		/// </summary>
		/// <param name="parseData">The specified <see cref="IParseData"/>.</param>
		/// <param name="state">The source <see cref="IParserState"/>.</param>
		protected virtual void InitializeParseData(LLParseData parseData, IParserState state) {
			if (parseData == null) throw new ArgumentNullException("parseData");
			if (state == null) throw new ArgumentNullException("state");
			
			// With no node builder, or a builder that built nothing, the result holds a null AST.
			IAstNode resultAstNode = (state.AstNodeBuilder != null ? state.AstNodeBuilder.RootNode : null);
			if (resultAstNode != null) {
				AssignAstNodeParentReferences(resultAstNode);
			}
			parseData.Ast = resultAstNode;
			parseData.Errors = state.ParseErrors;
			parseData.Snapshot = state.Snapshot;
		}

		/// <summary>
		/// Initializes a specified <see cref="IParserState"/> for a parse.
		/// </summary>
		/// <param name="state">The specified <see cref="IParserState"/>.</param>
		/// <param name="request">The source <see cref="IParseRequest"/>.</param>
		/// <remarks>
		/// This is optionally overridden by derived classes to initialize state information prior to a parsing operation.
		/// </remarks>
		protected virtual void InitializeParserState(IParserState state, IParseRequest request) {
		}

		#endregion

		#region ILLParser Members

		/// <summary>
		/// Creates a token reader for a specified text buffer reader.
		/// </summary>
		/// <param name="reader">The buffer reader.</param>
		/// <returns>A <see cref="ITokenReader"/>.</returns>
		public abstract ITokenReader CreateTokenReader(ITextBufferReader reader);
		
		#endregion

		#region IParser Methods

		/// <summary>
		/// Parses a specified <see cref="IParseRequest"/>.
		/// </summary>
		/// <param name="request">The specified <see cref="IParseRequest"/>.</param>
		/// <returns>
		/// An <see cref="IParseData"/> instance; otherwise, <see langword="null"/> if the callback was cancelled before completing.
		/// </returns>
		public override IParseData Parse(IParseRequest request) {
			if (request == null) throw new ArgumentNullException("request");

			ITextBufferReader reader = request.TextBufferReader;
			// With nothing to read, no parse happens and the result is null rather than an
			// exception.
			if (reader == null) return null;
			
			ITokenReader tokenReader = this.CreateTokenReader(reader);
			if (tokenReader == null) throw new InvalidOperationException(SR.GetString(SRName.ExILLParserNoTokenReader));
			// Initialize loads the first lookahead token, which the node builder's start offset
			// below depends on.
			tokenReader.Initialize();
			
			AstNodeBuilder astNodeBuilder = new AstNodeBuilder(tokenReader.LookAheadToken.StartOffset);
			
			IParserState state = this.CreateParserState(tokenReader, astNodeBuilder, request.Snapshot);
			if (state == null) throw new InvalidOperationException(SR.GetString(SRName.ExILLParserNoParserState));
			
			this.InitializeParserState(state, request);
			
			//Pass control of the parsing to the code in the grammar (which includes a reference to this parser instance)
			this.Grammar.CompiledData.Code.Parse(state, astNodeBuilder);
			
			// Parse data is built from the state after the grammar code has finished, so it holds
			// the final tree and errors.
			IParseData result = this.CreateParseData(request, state);
			
			return result;
		}
		
		#endregion

	}
}
