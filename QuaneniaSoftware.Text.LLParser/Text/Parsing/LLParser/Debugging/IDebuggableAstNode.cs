namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging {
  /// <summary>
  /// Represents a debuggable AST node.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
  public interface IDebuggableAstNode {
	/// <summary>
	/// Gets the relative end offset.
	/// </summary>
	/// <value>The relative end offset of the node.</value>
	int? EndOffset { get; }
	/// <summary>
	/// Gets the relative start offset.
	/// </summary>
	/// <value>The relative start offset of the node.</value>
	int? StartOffset { get; }
	/// <summary>
	/// Gets the tree string.
	/// </summary>
	/// <value>The tree string.</value>
	string TreeString { get; }
	/// <summary>
	/// Gets the node value.
	/// </summary>
	/// <value>The node value.</value>
	string Value { get; }
  }
}
