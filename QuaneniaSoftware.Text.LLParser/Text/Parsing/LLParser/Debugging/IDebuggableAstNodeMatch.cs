namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging {
  /// <summary>
  /// Represents a debuggable AST node match.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
  public interface IDebuggableAstNodeMatch {
	/// <summary>
	/// Gets the node label.
	/// </summary>
	/// <value>The node label.</value>
	string Label { get; }
	/// <summary>
	/// Gets the node.
	/// </summary>
	/// <value>An <see cref="IDebuggableAstNode"/> instance.</value>
	IDebuggableAstNode Node { get; }
  }
}
