namespace QuaneniaSoftware.Text.Parsing.LLParser {
  using System;
  using System.Collections.Generic;
  using QuaneniaSoftware.Text;
  using QuaneniaSoftware.Text.Lexing;
  using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

  /// <summary>
  /// Represents the state of a language-specific parser.
  /// </summary>
  public interface IParserState {
	/// <summary>
	/// Gets the AST node builder.
	/// </summary>
	/// <value>An <see cref="IAstNodeBuilder"/> instace.</value>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
	IAstNodeBuilder AstNodeBuilder { get; }
	/// <summary>
	/// Gets or sets custom data.
	/// </summary>
	/// <value>
	///	An <see cref="Object"/> instance that is used for the application's parsing needs.
	/// </value>
	object CustomData { get; set; }
	/// <summary>
	/// Gets the parse errors.
	/// </summary>
	/// <value>An <see cref="IEnumerable"/> instance containing <see cref="IParseError"/> instances.</value>
	IEnumerable<IParseError> ParseErrors { get; }
	/// <summary>
	/// Gets the parser.
	/// </summary>
	/// <value>An <see cref="ILLParser"/> instance.</value>
	ILLParser Parser { get; }

	/// <summary>
	/// Reports a parse error.
	/// </summary>
	/// <param name="level">The <see cref="ParseErrorLevel"/> of the parse error.</param>
	/// <param name="description">The alternate display description of the parse error.</param>
	/// <returns>The <see cref="IParseError"/> instance that was added.</returns>
	IParseError ReportError(ParseErrorLevel level, string description);
	/// <summary>
	/// Reports a parse error using a token.
	/// </summary>
	/// <param name="level">The <see cref="ParseErrorLevel"/> of the parse error.</param>
	/// <param name="description">The alternate display description of the parse error.</param>
	/// <param name="token">The <see cref="IToken"/> instance relating to the parse error.</param>
	/// <returns>The <see cref="IParseError"/> instance that was added.</returns>
	IParseError ReportError(ParseErrorLevel level, string description, IToken token);
	/// <summary>
	/// Reports a parse error.
	/// </summary>
	/// <param name="parseError">The <see cref="IParseError"/> instance to report.</param>
	void ReportError(IParseError parseError);
	/// <summary>
	/// Reports a parse error indicating a non-terminal was expected.
	/// </summary>
	/// <param name="nonTerminal">The <see cref="NonTerminal"/> instance.</param>
	/// <returns>The <see cref="IParseError"/> instance that was added.</returns>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "nonTerminal")]
	IParseError ReportNonTerminalExpectedError(NonTerminal nonTerminal);
	/// <summary>
	/// Reports a parse error indicating a non-terminal was expected.
	/// </summary>
	/// <param name="nonTerminal">The <see cref="NonTerminal"/> instance.</param>
	/// <param name="token">The <see cref="IToken"/> instance used to indicate the appropriate range of the parse error.</param>
	/// <returns>The <see cref="IParseError"/> instance that was added.</returns>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "nonTerminal")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
	IParseError ReportNonTerminalExpectedError(NonTerminal nonTerminal, IToken token);
	/// <summary>
	/// Reports a parse error indicating a non-terminal was expected.
	/// </summary>
	/// <param name="nonTerminal">The <see cref="NonTerminal"/> instance.</param>
	/// <param name="positionRange">The <see cref="TextPositionRange"/> instance used to indicate the appropriate range of the parse error.</param>
	/// <returns>The <see cref="IParseError"/> instance that was added.</returns>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "nonTerminal")]
	IParseError ReportNonTerminalExpectedError(NonTerminal nonTerminal, TextPositionRange positionRange);
	/// <summary>
	/// Reports a parse error indicating a terminal was expected.
	/// </summary>
	/// <param name="terminal">The <see cref="Terminal"/> instance.</param>
	/// <returns>The <see cref="IParseError"/> instance that was added.</returns>
	IParseError ReportTerminalExpectedError(Terminal terminal);
	/// <summary>
	/// Reports a parse error indicating a terminal was expected.
	/// </summary>
	/// <param name="terminal">The <see cref="Terminal"/> instance.</param>
	/// <param name="token">The <see cref="IToken"/> instance used to indicate the appropriate range of the parse error.</param>
	/// <returns>The <see cref="IParseError"/> instance that was added.</returns>
	IParseError ReportTerminalExpectedError(Terminal terminal, IToken token);
	/// <summary>
	/// Reports a parse error indicating a terminal was expected.
	/// </summary>
	/// <param name="terminal">The <see cref="Terminal"/> instance.</param>
	/// <param name="positionRange">The <see cref="TextPositionRange"/> instance used to indicate the appropriate range of the parse error.</param>
	/// <returns>The <see cref="IParseError"/> instance that was added.</returns>
	IParseError ReportTerminalExpectedError(Terminal terminal, TextPositionRange positionRange);
	/// <summary>
	/// Gets the <see cref="ITextSnapshot"/> instance associated with the parser state.
	/// </summary>
	/// <value>An <see cref="ITextSnapshot"/> instance.</value>
	ITextSnapshot Snapshot { get; }
	/// <summary>
	/// Gets the token reader.
	/// </summary>
	/// <value>An <see cref="ITokenReader"/> instance.</value>
	ITokenReader TokenReader { get; }
	/// <summary>
	/// Gets or sets an <see cref="IEnumerable"/> instance containing token IDs that cannot be parse error targets.
	/// </summary>
	/// <value>
	/// An <see cref="IEnumerable"/> instance containing token IDs that cannot be parse error targets.
	/// The default value is null.
	/// </value>
	/// <remarks>When parsing syntax, inappropriate tokens are skipped as the parser advances to the next token.  While doing so, a parse error is generated.  By default, the first skipped token will target the error.  After removing this default targeting behavior, you can use this property to indicated token IDs that should not be targeted by parse errors.</remarks>
	IEnumerable<int> UntargetableParseErrorTokenIds { get; set; }
  }
}
