namespace QuaneniaSoftware.Text.Parsing.LLParser {
  using System;
  using System.Collections.Generic;
  using QuaneniaSoftware.Text;
  using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

  /// <summary>
  /// Represents a grammar syntax node.
  /// </summary>
  internal interface IGrammarNode {
	/// <summary>
	/// Gets the child nodes.
	/// </summary>
	/// <value>An <see cref="IEnumerable{T}"/> instance containing the child nodes.</value>
	IEnumerable<IGrammarNode> Children { get; }
	/// <summary>
	/// Gets or sets the text position range.
	/// </summary>
	/// <value>A <see cref="TextPositionRange"/> instance indicating the text position range within the source grammar file.  The default value is an empty instance.</value>
	TextPositionRange EbnfPositionRange { get; set; }
	/// <summary>
	/// Gets or sets the grammar.
	/// </summary>
	/// <value>
	/// The assigned <see cref="Grammar"/> instance.
	/// </value>
	Grammar Grammar { get; set; }
	/// <summary>
	/// Gets whether the node chain has been compiled.
	/// </summary>
	/// <value><c>true</c> if the node chain has been compiled; otherwise, <c>false</c>.</value>
	bool IsCompiled { get; }
	/// <summary>
	/// Gets whether the node is reusable.
	/// </summary>
	/// <value><c>true</c> if the node is reusable; otherwise, <c>false</c>.</value>
	bool IsReusable { get; }
	/// <summary>
	/// Gets the grammar node type.
	/// </summary>
	/// <value>The <see cref="GrammarNodeType"/> enumeration value indicating the grammar node type.</value>
	GrammarNodeType Type { get; }
  }
}
