using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation
{
	/// <summary>
	/// Represents a controllable version of an <see cref="IDebuggerState"/>.
	/// </summary>
	internal class DebuggerState : InfiniteLifetimeObjectBase, IControllableDebuggerState
	{
		/// <summary>
		/// Breakpoints keep their order and may hold several entries for one symbol.
		/// </summary>
		private IList<IBreakpoint> breakpoints = new List<IBreakpoint>();

		/// <summary>
		/// Initializes a new instance of the <see cref="DebuggerState"/> class.
		/// </summary>
		/// <param name="parser">An <see cref="ILLParser"/> from which the state data can be gathered.</param>
		public DebuggerState(ILLParser parser)
		{
			if (parser == null)
				throw new ArgumentNullException("parser");

			// Get the Grammar
			var grammar = parser.Grammar;

			// Initialize
			this.CreateNonTerminals(grammar.CompiledData.NonTerminals);
			this.CreateTerminals(grammar.CompiledData.Terminals);
			this.NonTerminalStack = new Stack<IDebuggableNonTerminal>();
			this.TermStack = new Stack<IDebuggableEbnfTerm>();

			// Get a debug-enabled copy of the code
			this.Code = grammar.CompiledData.Code.CloneForDebugger();

			// Initialize the E-BNF representation
			this.EbnfRepresentation = new EbnfRepresentation(grammar);
			// Each grammar node gets its range in the generated E-BNF text so debugger views can
			// point at its definition.
			foreach (IGrammarNode grammarNode in this.EbnfRepresentation.Keys)
				grammarNode.EbnfPositionRange = this.EbnfRepresentation[grammarNode];
		}

		/// <summary>
		/// Gets the debug-enabled <see cref="ParserCode"/> associated with the <see cref="IParserState"/>.
		/// </summary>
		internal ParserCode Code { get; private set; }

		/// <summary>
		/// Creates the non-terminals.
		/// </summary>
		/// <param name="nonTerminals">The non-terminals.</param>
		private void CreateNonTerminals(IEnumerable<NonTerminal> nonTerminals)
		{
			var items = new List<IDebuggableNonTerminal>();
			foreach (var nonTerminal in nonTerminals)
				items.Add(new NonTerminalProxy(nonTerminal));
			this.NonTerminals = new System.Collections.ObjectModel.ReadOnlyCollection<IDebuggableNonTerminal>(items);
		}

		/// <summary>
		/// Creates the terminals.
		/// </summary>
		/// <param name="terminals">The terminals.</param>
		private void CreateTerminals(IEnumerable<Terminal> terminals)
		{
			var items = new List<IDebuggableTerminal>();
			foreach (var terminal in terminals)
			{
				items.Add(new TerminalProxy(terminal));
			}
			this.Terminals = new System.Collections.ObjectModel.ReadOnlyCollection<IDebuggableTerminal>(items);
		}

		/// <summary>
		/// Gets or sets the ebnf representation.
		/// </summary>
		/// <value>The ebnf representation.</value>
		private EbnfRepresentation EbnfRepresentation { get; set; }

		/// <summary>
		/// Resets all info for the parse debugging.
		/// </summary>
		private void Reset()
		{
			// Both stacks are emptied so a new or stopped parse does not show frames from an
			// earlier run.
			this.NonTerminalStack.Clear();
			this.TermStack.Clear();
		}

		/// <summary>
		/// Starts debugging on the parser.
		/// </summary>
		internal void StartDebugging()
		{
			this.Reset();
			// Stacks are cleared before the code is hooked so the first frame pushed belongs to
			// the new run.
			this.Code.StartDebugging(this);
		}

		/// <summary>
		/// Stops debugging on the parser.
		/// </summary>
		internal void StopDebugging()
		{
			// The code is unhooked before the stacks are cleared so nothing is pushed after the
			// reset.
			this.Code.StopDebugging();
			this.Reset();
		}

		/// <summary>
		/// Adds a breakpoint to the specified symbol.
		/// </summary>
		/// <param name="symbol">The symbol to break on.</param>
		public void AddBreakpoint(IDebuggableSymbol symbol)
		{
			if (symbol == null)
				throw new ArgumentNullException("symbol");
			// Duplicates are not checked, so adding twice gives two breakpoints for the symbol.
			this.breakpoints.Add(new Breakpoint(symbol));
		}

		/// <summary>
		/// Gets a list of current breakpoints.
		/// </summary>
		public IList<IBreakpoint> Breakpoints
		{
			get { return this.breakpoints; }
		}

		/// <summary>
		/// Gets or sets a value indicating what term stack level the debugger should break on.
		/// </summary>
		/// <value>A value indicating what term stack level the debugger should break on.</value>
		public int BreakTermStackLevel { get; set; }

		/// <summary>
		/// Gets the complete Ebnf for the parsed grammar.
		/// </summary>
		public string Ebnf
		{
			get { return this.EbnfRepresentation.ToString(); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the break was due to a condition being checked for matchability.
		/// </summary>
		/// <value><c>true</c> if the break was due to a condition being checked for matchability; otherwise, <c>false</c>.</value>
		/// <remarks>
		/// Normally, during AST matching the parser will check conditions to determine what terms are allowed.
		/// If set to <c>false</c>, then AST matching portions should not be traced.
		/// </remarks>
		public bool IsBreakForCanMatch { get; set; }

		/// <summary>
		/// Gets a list of all matches.
		/// </summary>
		public IList<IDebuggableAstNodeMatch> Matches
		{
			// Builds a new list of proxies on each read; empty when no parse is in progress.
			get
			{
				var result = new List<IDebuggableAstNodeMatch>();
				if (this.ParserState != null)
				{
					foreach (IAstNodeMatch nodeMatch in this.ParserState.AstNodeBuilder.Matches)
						result.Add(new AstNodeMatchProxy(nodeMatch));
				}
				return result;
			}
		}

		/// <summary>
		/// Returns a collection of all available <see cref="NonTerminal"/>s handled by the parser.
		/// </summary>
		/// <value>A collection of all available <see cref="NonTerminal"/>s handled by the parser.</value>
		public IList<IDebuggableNonTerminal> NonTerminals { get; private set; }

		/// <summary>
		/// Gets the ParseTable's non-terminal stack.
		/// </summary>
		public Stack<IDebuggableNonTerminal> NonTerminalStack { get; private set; }

		/// <summary>
		/// Returns the list of parse errors.
		/// </summary>
		/// <value>The list of parse errors.</value>
		public IEnumerable<IParseError> ParseErrors
		{
			// Returns null rather than an empty list when no parse is in progress, unlike Matches.
			get
			{
				if (this.ParserState != null)
				{
					var result = new List<IParseError>();
					foreach (IParseError parseError in this.ParserState.ParseErrors)
						result.Add(new ParseErrorProxy(parseError));
					return result;
				}
				return null;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="IParserState"/>.
		/// </summary>
		/// <value>The <see cref="IParserState"/>.</value>
		public IParserState ParserState { get; set; }

		/// <summary>
		/// Removes a breakpoint from the specified symbol.
		/// </summary>
		/// <param name="symbol">The symbol to break on.</param>
		public void RemoveBreakpoint(IDebuggableSymbol symbol)
		{
			if (symbol == null)
				throw new ArgumentNullException("symbol");
			// Walks backwards so removing entries does not shift the ones still to be checked, and
			// removes every breakpoint for the symbol.
			for (var index = this.breakpoints.Count - 1; index >= 0; index--)
			{
				// Symbols are compared by reference, so the same proxy instance must be passed as
				// was added.
				if (this.breakpoints[index].Symbol == symbol)
					this.breakpoints.RemoveAt(index);
			}
		}

		/// <summary>
		/// Gets the root node of the AST.
		/// </summary>
		/// <value>The root node of the AST.</value>
		public IDebuggableAstNode RootNode
		{
			get
			{
				// Null when no parse is in progress or the builder has no root yet.
				if (this.ParserState != null)
				{
					var root = this.ParserState.AstNodeBuilder.RootNode;
					if (root != null)
						return new AstNodeProxy(root);
				}
				return null;
			}
		}

		/// <summary>
		/// Returns a collection of all available <see cref="Terminal"/>s handled by the parser.
		/// </summary>
		/// <value>A collection of all available <see cref="Terminal"/>s handled by the parser.</value>
		public IList<IDebuggableTerminal> Terminals { get; private set; }

		/// <summary>
		/// Gets or sets the ParseTable's term stack.
		/// </summary>
		public Stack<IDebuggableEbnfTerm> TermStack { get; private set; }

		/// <summary>
		/// Returns a proxied <see cref="ITokenReader"/> for the <see cref="IParserState"/>.
		/// </summary>
		/// <value>A proxied <see cref="ITokenReader"/> for the <see cref="IParserState"/>.</value>
		public ITokenReader TokenReader
		{
			get
			{
				// A new reader proxy is built on each read; null when no parse is in progress.
				if (this.ParserState != null)
					return new TokenReaderProxy(this.ParserState.TokenReader);
				return null;
			}
		}
	}
}
