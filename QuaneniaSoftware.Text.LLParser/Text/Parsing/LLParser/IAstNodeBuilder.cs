using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Parsing.LLParser {
  /// <summary>
  /// Provides the capability to create an AST tree.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Ast")]
  public interface IAstNodeBuilder {

    /// <summary>
    /// Returns the collection of <see cref="IAstNodeMatch" /> instances that were found while parsing/compiling the grammar.
    /// </summary>
    IAstNodeMatchCollection Matches { get; }

    /// <summary>
    /// Returns the AST node that is the root of a tree of matching AST nodes.
    /// </summary>
    IAstNode RootNode { get; }

  }

}
