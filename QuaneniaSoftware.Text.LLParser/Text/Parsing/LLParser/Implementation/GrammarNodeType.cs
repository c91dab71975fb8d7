namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
  /// <summary>
  /// Represents the type of a grammar node.
  /// </summary>
  internal enum GrammarNodeType {
	/// <summary>
	/// An unknown grammar node.
	/// </summary>
	Unknown,
	/// <summary>
	/// A terminal grammar node.
	/// </summary>
	Terminal,
	/// <summary>
	/// A non-terminal grammar node.
	/// </summary>
	NonTerminal,
	/// <summary>
	/// An EBNF terminal node.
	/// </summary>
	EbnfTerminal,
	/// <summary>
	/// An EBNF non-terminal node.
	/// </summary>
	EbnfNonTerminal,
	/// <summary>
	/// An EBNF concatenation node.
	/// </summary>
	EbnfConcatenation,
	/// <summary>
	/// An EBNF alternation node.
	/// </summary>
	EbnfAlternation,
	/// <summary>
	/// An EBNF quantifier node.
	/// </summary>
	EbnfQuantifier,
	/// <summary>
	/// An EBNF production node.
	/// </summary>
	EbnfProduction,
	/// <summary>
	/// A tree construction node.
	/// </summary>
	TreeConstructionNode,
	/// <summary>
	/// A tree property construction node.
	/// </summary>
	TreePropertyConstructionNode
  }
}
