namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging {
  using System.Collections.Generic;
  using QuaneniaSoftware.Text.Lexing;

  /// <summary>
  /// Represents the state of the debugger.
  /// </summary>
  public interface IDebuggerState {
	/// <summary>
	/// Adds a breakpoint for the <paramref name="symbol"/>.
	/// </summary>
	/// <param name="symbol">An <see cref="IDebuggableSymbol"/> instance.</param>
	void AddBreakpoint(IDebuggableSymbol symbol);
	/// <summary>
	/// Gets the list of breakpoints.
	/// </summary>
	/// <value>
	///   A System.Collections.Generic.List{T} object, containing the breakpoints. If a breakpoint is not set, then return an empty list.
	/// </value>
	IList<IBreakpoint> Breakpoints { get; }
	/// <summary>
	/// Gets the EBNF definition.
	/// </summary>
	/// <value>A string value representing the EBNF of a grammar.</value>
	string Ebnf { get; }
	/// <summary>
	/// Gets whether the debugger should break at a canMatch expression.
	/// </summary>
	/// <value><c>true</c> if the debugger should break at a canMatch expression; otherwise, <c>false</c>.</value>
	bool IsBreakForCanMatch { get; }
	/// <summary>
	/// Gets the matches list.
	/// </summary>
	/// <value>An <see cref="IList{T}"/> object that contains a list of debuggable AST match instances.</value>
	IList<IDebuggableAstNodeMatch> Matches { get; }
	/// <summary>
	/// Gets the non-terminal list.
	/// </summary>
	/// <value>A System.Collections.Generic.List{T} object, containing the non-terminals. If a non-terminal is not set, then return an empty list.</value>
	IList<IDebuggableNonTerminal> NonTerminals { get; }
	/// <summary>
	/// Gets the non-terminal stack.
	/// </summary>
	/// <value>A <see cref="Stack{T}"/> instance containing debuggable non-terminal terms.</value>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
	Stack<IDebuggableNonTerminal> NonTerminalStack { get; }
	/// <summary>
	/// Gets an enumeration of parse error instances that are encountered during the execution of the current debugger context.
	/// </summary>
	/// <value>An <see cref="IEnumerable"/> instance containing debuggable parse errors.</value>
	IEnumerable<IParseError> ParseErrors { get; }
	/// <summary>
	/// Removes the breakpoint for the <paramref name="symbol"/>.
	/// </summary>
	/// <param name="symbol">An <see cref="IDebuggableSymbol"/> instance.</param>
	void RemoveBreakpoint(IDebuggableSymbol symbol);
	/// <summary>
	/// Gets the root node.
	/// </summary>
	/// <value>An <see cref="IDebuggableAstNode"/> instance.</value>
	IDebuggableAstNode RootNode { get; }
	/// <summary>
	/// Gets the terminals list.
	/// </summary>
	/// <value>A System.Collections.Generic.List{T} object, containing the terminals. If a terminal is not set, then return an empty list.</value>
	IList<IDebuggableTerminal> Terminals { get; }
	/// <summary>
	/// Gets the term stack.
	/// </summary>
	/// <value>A <see cref="Stack{T}"/> instance containing debuggable EBNF terms.</value>
	Stack<IDebuggableEbnfTerm> TermStack { get; }
	/// <summary>
	/// Gets the token reader.
	/// </summary>
	/// <value>An <see cref="ITokenReader"/> instance.</value>
	ITokenReader TokenReader { get; }
  }
}
