namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging {
  using QuaneniaSoftware.Text;
  using QuaneniaSoftware.Text.Lexing;

  /// <summary>
  /// Represents a debuggable EBNF term.
  /// </summary>
  public interface IDebuggableEbnfTerm {
	/// <summary>
	/// Gets the text position range.
	/// </summary>
	/// <value>A <see cref="TextPositionRange"/> instance indicating the text position range within the source grammar file.</value>
	TextPositionRange EbnfPositionRange { get; }
	/// <summary>
	/// Gets the match condition.
	/// </summary>
	/// <value>An <see cref="IDebuggableMatchCondition"/> object.</value>
	IDebuggableMatchCondition MatchCondition { get; }
  }
}
