namespace QuaneniaSoftware.Text.Parsing.LLParser {
  /// <summary>
  /// Represents a tree construction node.
  /// </summary>
  public interface ITreeConstructionNode {
	/// <summary>
	/// Creates a new node in the hierarchy and returns it.
	/// </summary>
	/// <param name="matches">An <see cref="IAstNodeMatchCollection"/> instance.</param>
	/// <returns>
	/// An <see cref="IAstNode"/> instance.
	/// </returns>
	IAstNode CreateNode(IAstNodeMatchCollection matches);
	/// <summary>
	/// Gets whether this node's hierarchy has been compiled.
	/// </summary>
	/// <value>
	/// <c>true</c> if this node's hierarchy has been compiled; otherwise, <c>false</c>.
	/// </value>
	bool IsCompiled { get; }
	/// <summary>
	/// Gets whether this node represents a list.
	/// </summary>
	/// <value>
	/// <c>true</c> if this node represents a list; otherwise, <c>false</c>.
	/// </value>
	bool IsList { get; }
	/// <summary>
	/// Returns a string representation of the hierarchy.
	/// </summary>
	/// <returns>A string representation of the hierarchy.</returns>
	string ToEbnfString();
  }
}
