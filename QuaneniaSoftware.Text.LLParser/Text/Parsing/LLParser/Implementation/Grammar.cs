namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq.Expressions;
	using QuaneniaSoftware.Products.Text.LLParser;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a grammar.
	/// </summary>
	public class Grammar : IKeyedObject {
		/// <summary>
		/// A null value means not compiled; IsCompiled depends on this field alone.
		/// </summary>
		private GrammarData compiledData;
		/// <summary>
		/// Serializes Compile and EnsureDebuggingEnabled so two threads cannot both compile and
		/// replace compiledData.
		/// </summary>
		private object mutex = new object();
		private EbnfNonTerminal rootNonTerminal;

		/// <summary>
		/// Initializes a new instance of the <see cref="Grammar"/> class.
		/// </summary>
		/// <param name="key">The unique key for the grammar.</param>
		public Grammar(string key) {
			// An empty key is rejected just like null, and both throw ArgumentNullException.
			if (String.IsNullOrEmpty(key)) 
				throw new ArgumentNullException("key");
			
			this.Key = key;
		}
		
		/// <summary>
		/// Gets the compiled data for the grammar.
		/// </summary>
		/// <value>The compiled data for the grammar.</value>
		internal GrammarData CompiledData {
			get { return compiledData; }
		}
		
		/// <summary>
		/// Creates a new <see cref="GrammarData"/> instance based on the grammar.
		/// </summary>
		/// <returns>A new <see cref="GrammarData"/> instance.</returns>
		internal GrammarData CreateGrammarData() {
			// Each call walks the whole tree from the root and builds fresh lists, so the cost
			// grows with grammar size.
			var tempVisitor = new GrammarDataBuilderVisitor(this);
			tempVisitor.Visit(this.rootNonTerminal);
			return tempVisitor.Data;
		}
		
		/// <summary>
		/// Ensures the grammar is compiled with debugging enabled.
		/// </summary>
		internal void EnsureDebuggingEnabled() {
			// Compile takes the same lock again, which works because Monitor locks are reentrant
			// on the same thread.
			lock (mutex) {
				
				// The Compile method doesn't get hit again once it is compiled, but we need to call here to ensure
				//   EnsureDebuggingEnabled works even if the grammar is compiled with debugging off via Compile.
				this.Compile();
				
				// Debugging already enabled
				if (this.compiledData.Code.IsDebuggingEnabled) return;
				
				// Recompile for debugging
				this.compiledData = GrammarCompiler.RecompileForDebugging(this);
			}
		}
		
		/// <summary>
		/// Gets the unparameterized non-terminal.
		/// </summary>
		/// <value>The unparameterized non-terminal.</value>
		internal EbnfNonTerminal RootTerm {
			get { return rootNonTerminal; }
		}
		
		/// <summary>
		/// Creates and returns a new AST tree node with the specified value.
		/// </summary>
		/// <param name="value">The value of the AST node.</param>
		/// <param name="childNodes">An array of child nodes for the new node.</param>
		/// <returns>A new <see cref="ValueTreeConstructionNode"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITreeConstructionNode Ast(string value, params ITreeConstructionNode[] childNodes) {
			return new ValueTreeConstructionNode(value, childNodes);
		}
		
		/// <summary>
		/// Creates and returns a new AST tree node with the specified value.
		/// </summary>
		/// <typeparam name="TAstNode">The type of node to create.</typeparam>
		/// <returns>A new <see cref="TypedTreeConstructionNode"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITypedTreeConstructionNode<TAstNode> Ast<TAstNode>() where TAstNode : class, IAstNode, new() {
			return new TypedTreeConstructionNode<TAstNode>();
		}
		
		/// <summary>
		/// Constructs a <see cref="ITreeConstructionNode"/> that inserts a labeled child node when parsing is complete.
		/// </summary>
		/// <param name="label">The label of the node from which the child should be retrieved.</param>
		/// <returns>A new <see cref="LabeledChildTreeConstructionNode"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITreeConstructionNode AstChildFrom(string label) {
			// Child index 0 takes the first child of the labeled node.
			return AstChildFrom(label, 0);
		}
		
		/// <summary>
		/// Constructs a <see cref="ITreeConstructionNode"/> that inserts a labeled child node when parsing is complete.
		/// </summary>
		/// <param name="label">The label of the node from which the child should be retrieved.</param>
		/// <param name="childIndex">The child index of the node from which the child should be retrieved.</param>
		/// <returns>A new <see cref="LabeledChildTreeConstructionNode"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITreeConstructionNode AstChildFrom(string label, int childIndex) {
			return new LabeledChildTreeConstructionNode(label, childIndex);
		}
		
		/// <summary>
		/// Constructs a <see cref="ITreeConstructionNode"/> that inserts a children of a labeled node when parsing is complete.
		/// </summary>
		/// <param name="label">The label of the node from which the children should be retrieved.</param>
		/// <returns>A new <see cref="LabeledChildrenTreeConstructionNode"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITreeConstructionNode AstChildrenFrom(string label) {
			// Nesting level 0 selects the plain labeled-children node rather than the nested one.
			return AstChildrenFrom(label, 0);
		}
		
		/// <summary>
		/// Constructs a <see cref="ITreeConstructionNode"/> that inserts a children of a labeled node when parsing is complete.
		/// </summary>
		/// <param name="label">The label of the node from which the children should be retrieved.</param>
		/// <param name="nestingLevel">The nesting level of child nodes to retrieve.</param>
		/// <returns>A new <see cref="LabeledChildrenTreeConstructionNode"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITreeConstructionNode AstChildrenFrom(string label, int nestingLevel) {
			// Any level of zero or less, negative values included, is treated as no nesting.
			if (nestingLevel <= 0) return new LabeledChildrenTreeConstructionNode(label);
			else return new LabeledNestedChildrenTreeConstructionNode(label, nestingLevel);
		}

		/// <summary>
		/// Creates and returns a new conditional AST tree node with the specified value.
		/// </summary>
		/// <param name="value">The value of the AST node.</param>
		/// <param name="childNodes">An array of child nodes for the new node.</param>
		/// <returns>A new <see cref="ConditionalTreeConstructionNode"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITreeConstructionNode AstConditional(string value, params ITreeConstructionNode[] childNodes) {
			return new ConditionalTreeConstructionNode(value, childNodes);
		}
		
		/// <summary>
		/// Creates and returns a new conditional AST tree node with the specified value.
		/// </summary>
		/// <typeparam name="TAstNode">The type of node to create.</typeparam>
		/// <param name="childNodes">An array of child nodes for the new node.</param>
		/// <returns>A new <see cref="ConditionalTypedTreeConstructionNode{TAstNode}"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITypedTreeConstructionNode<TAstNode> AstConditional<TAstNode>(params ITreeConstructionNode[] childNodes) where TAstNode : class, IAstNode, new() {
			return new ConditionalTypedTreeConstructionNode<TAstNode>(childNodes);
		}
		
		/// <summary>
		/// Creates and returns a new AST tree node with the specified value.
		/// </summary>
		/// <param name="value">The value of the AST node.</param>
		/// <param name="label">The label to check for existence.</param>
		/// <returns>A new <see cref="ConditionalFromTreeConstructionNode"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITreeConstructionNode AstConditionalFrom(string value, string label) {
			return new ConditionalFromTreeConstructionNode(value, label);
		}
		
		/// <summary>
		/// Creates and returns a new count AST tree node.
		/// </summary>
		/// <param name="countNodes">An array of child nodes to count.</param>
		/// <returns>A new <see cref="CountTreeConstructionNode"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITreeConstructionNode AstCount(params ITreeConstructionNode[] countNodes) {
			return new CountTreeConstructionNode(countNodes);
		}

		/// <summary>
		/// Constructs a <see cref="ITreeConstructionNode"/> that inserts a labeled node when parsing is complete.
		/// </summary>
		/// <param name="label">The label of the node from which the node should be retrieved.</param>
		/// <returns>A new <see cref="LabeledTreeConstructionNode"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITreeConstructionNode AstFrom(string label) {
			return new LabeledTreeConstructionNode(label);
		}
		
		/// <summary>
		/// Constructs a <see cref="ITypedTreeConstructionNode{TAstNode}"/> that inserts a labeled node when parsing is complete.
		/// </summary>
		/// <typeparam name="TAstNode">The type of node that will be constructed.</typeparam>
		/// <param name="label">The label of the node from which the node should be retrieved.</param>
		/// <returns>A new <see cref="LabeledTypedTreeConstructionNode{TAstNode}"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITypedTreeConstructionNode<TAstNode> AstFrom<TAstNode>(string label) where TAstNode : class, IAstNode {
			return new LabeledTypedTreeConstructionNode<TAstNode>(label);
		}

		/// <summary>
		/// Creates and returns a new AST tree node with the specified value causing left associativity to occur if the condition is met.
		/// </summary>
		/// <typeparam name="TAstNode">The type of base node.</typeparam>
		/// <typeparam name="TDerivedAstNode">The type of node to reassociate.</typeparam>
		/// <param name="childNode">A child node to copy the left of the tree.</param>
		/// <param name="leftPropExpression">An expression that specifies the reference to the left property of the derived node type.</param>
		/// <param name="rightPropExpression">An expression that specifies the reference to the right property of the derived node type.</param>
		/// <param name="condition">The condition that must be met before left associativity is constructed.</param>
		/// <returns>A new <see cref="LeftAssociativityTypedTreeConstructionNode{TAstNode,TDerivedAstNode}"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITypedTreeConstructionNode<TAstNode> AstLeftAssociativity<TAstNode, TDerivedAstNode>(ITreeConstructionNode childNode, Expression<Func<TDerivedAstNode, TAstNode>> leftPropExpression, Expression<Func<TDerivedAstNode, TAstNode>> rightPropExpression, Func<TDerivedAstNode, TDerivedAstNode, bool> condition) where TAstNode : class, IAstNode where TDerivedAstNode : class, TAstNode {
			return new LeftAssociativityTypedTreeConstructionNode<TAstNode, TDerivedAstNode>(childNode, leftPropExpression, rightPropExpression, condition);
		}
		
		/// <summary>
		/// Creates and returns a new AST tree node with the specified value.
		/// </summary>
		/// <param name="valueOfNode">The node used to retrieve the value.</param>
		/// <param name="childNodes">An array of child nodes for the new node.</param>
		/// <returns>A new <see cref="ValueOfTreeConstructionNode"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITreeConstructionNode AstValueOf(ITreeConstructionNode valueOfNode, params ITreeConstructionNode[] childNodes) {
			return new ValueOfTreeConstructionNode(valueOfNode, childNodes);
		}

		/// <summary>
		/// Creates and returns a conditional AST tree node with the specified value.
		/// </summary>
		/// <param name="valueOfNode">The node used to retrieve the value.</param>
		/// <param name="childNodes">An array of child nodes for the new node.</param>
		/// <returns>A new <see cref="ValueOfConditionalTreeConstructionNode"/> instance.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
		public static ITreeConstructionNode AstValueOfConditional(ITreeConstructionNode valueOfNode, params ITreeConstructionNode[] childNodes) {
			return new ValueOfConditionalTreeConstructionNode(valueOfNode, childNodes);
		}

		/// <summary>
		/// A match callback that always returns <c>true</c>.
		/// </summary>
		/// <param name="state">The parser state to check for the condition.</param>
		/// <returns>
		/// <c>true</c> if the parser state can always match; otherwise, <c>false</c>.
		/// </returns>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "state")]
		public static bool CanAlwaysMatch(IParserState state) {
			// Suited for use as a CanMatchCallback when a symbol should always be considered a
			// match, whatever the parser state.
			return true;
		}

		/// <summary>
		/// Compiles the grammar.
		/// </summary>
		public void Compile() {
			lock (mutex) {
				// Compiling a second time is a no-op, so settings made after compiling never take
				// effect.
				if (this.IsCompiled) return;
				// If GrammarCompiler.Compile throws, compiledData stays null and the grammar
				// remains editable and can be compiled again.
				this.compiledData = GrammarCompiler.Compile(this);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the grammar has been compiled for efficient access.
		/// </summary>
		/// <value>
		/// <c>true</c> if the grammar has been compiled; otherwise, <c>false</c>.
		/// </value>
		public bool IsCompiled {
			get { return (this.compiledData != null); }
		}

		/// <summary>
		/// Gets the unique key used to identify the <see cref="IKeyedObject"/> instance.
		/// </summary>
		/// <value>The unique key used to identify the <see cref="IKeyedObject"/> instance.</value>
		public string Key { get; private set; }

		/// <summary>
		/// Gets a dictionary containing the grammar's non-terminals.
		/// </summary>
		/// <value>A dictionary containing the grammar's non-terminals.</value>
		public IDictionary<string, NonTerminal> NonTerminals {
		    get {
                // The compiled dictionary is cached; the uncompiled path rebuilds a new dictionary
                // on every get, so edits to it are not kept.
                if (this.IsCompiled) return this.compiledData.NonTerminalDictionary;
                else {
	                var tempData = this.CreateGrammarData();
	                return tempData.NonTerminalDictionary;
                }
            }
		}
		
		/// <summary>
		/// Gets the root non-terminal for the grammar.
		/// </summary>
		/// <value>The root non-terminal for the grammar.</value>
		public NonTerminal Root {
			// Returns the wrapped non-terminal, not the EbnfNonTerminal wrapper that is stored.
			get { return (rootNonTerminal != null) ? rootNonTerminal.NonTerminal : null; }
			set {
				// Changing the root after compiling would leave the compiled parser code out of
				// step with the grammar.
				if (this.IsCompiled)
					throw new InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));

				// A new wrapper is made on every set, so the visitor starts each walk from a node
				// that has not been visited before.
				this.rootNonTerminal = (value != null) ? new EbnfNonTerminal(value) : null;
			}
		}

		/// <summary>
		/// Gets a dictionary containing the grammar's terminals.
		/// </summary>
		/// <value>A dictionary containing the grammar's terminals.</value>
		public IDictionary<string, Terminal> Terminals {
			get {
				// Same caching rule as NonTerminals: a fresh dictionary is built on each get until
				// the grammar is compiled.
				if (this.IsCompiled) return this.compiledData.TerminalDictionary;
				else {
	                var tempData = this.CreateGrammarData();
	                return tempData.TerminalDictionary;
                }
			}
		}

		/// <summary>
		/// Returns the EBNF string that represents the grammar in textual form.
		/// </summary>
		/// <returns>The EBNF string that represents the grammar in textual form.</returns>
		[SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
		public string ToEbnfString() {
			return (new EbnfRepresentation(this)).ToString();
		}

		/// <summary>
		/// Validates the grammar.
		/// </summary>
		public void Validate() {
			// Without a root there is nothing to walk, and the visitor would silently accept an
			// empty grammar.
			if (rootNonTerminal == null)
				throw new InvalidGrammarException(SR.GetString(SRName.ExGrammarNoRootNonTerminal));

			var tempVisitor = new GrammarValidationVisitor();
			tempVisitor.Visit(rootNonTerminal);
		}
	}
}
