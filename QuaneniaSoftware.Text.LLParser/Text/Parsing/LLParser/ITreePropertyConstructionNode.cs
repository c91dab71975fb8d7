namespace QuaneniaSoftware.Text.Parsing.LLParser {
  using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

  /// <summary>
  /// Represents a tree construction node that updates a property value.
  /// </summary>
  /// <typeparam name="T">The type of the target AST node object.</typeparam>
  internal interface ITreePropertyConstructionNode<T> where T : IAstNode {
	/// <summary>
	/// Gets whether this node's hierarchy has been compiled.
	/// </summary>
	/// <value>
	/// <c>true</c> if this node's hierarchy has been compiled; otherwise, <c>false</c>.
	/// </value>
	bool IsCompiled { get; }
	/// <summary>
	/// Returns a string representation of the hierarchy.
	/// </summary>
	/// <returns>A string representation of the hierarchy.</returns>
	string ToEbnfString();
	/// <summary>
	/// Updates the property.
	/// </summary>
	/// <param name="targetAstNode">The target <see cref="IAstNode"/> instance.</param>
	/// <param name="matches">An <see cref="IAstNodeMatchCollection"/> instance containing AST node matches.</param>
	void UpdatePropertyValue(T targetAstNode, IAstNodeMatchCollection matches);
  }
}
