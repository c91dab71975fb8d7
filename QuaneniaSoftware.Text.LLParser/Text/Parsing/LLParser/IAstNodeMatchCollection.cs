namespace QuaneniaSoftware.Text.Parsing.LLParser {
  using System.Collections.Generic;

  /// <summary>
  /// Represents a collection of AST node matches.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
  public interface IAstNodeMatchCollection : IList<IAstNodeMatch> {
	/// <summary>
	/// Gets the relative offset of the end of the last token in the node match range.
	/// </summary>
	/// <value>The relative offset of the end of the last token in the node match range.</value>
	int EndOffset { get; }
	
	/// <summary>
	/// Gets the relative offset of the first token in the node match range.
	/// </summary>
	/// <value>The relative offset of the first token in the node match range.</value>
	int StartOffset { get; }
  }
}
