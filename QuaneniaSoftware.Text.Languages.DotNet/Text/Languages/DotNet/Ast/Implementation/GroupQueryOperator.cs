using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  /// <summary>
  /// Represents a query operator that uses a <c>group</c> clause.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class GroupQueryOperator : QueryOperator {
    /// <summary>
    /// Each part may be null, and a null part is left out of the children.
    /// </summary>
    private RangeVariableDeclaration keyValue;
    private RangeVariableDeclaration projectionValue;
    private RangeVariableDeclaration sourceValue;
    
    /// <summary>
    /// Gets the ID of the AST node.
    /// </summary>
    /// <value>An <see cref="Int32"/> value.</value>
    public override int Id {
      // Fixed per node type and distinct among the types shown.
      get { return DotNetAstNodeId.GroupQueryOperator; }
    }
    
    /// <summary>
    /// Gets or sets the key of the grouping.
    /// </summary>
    /// <value>A <see cref="RangeVariableDeclaration"/> object.</value>
    public RangeVariableDeclaration Key {
      get { return keyValue; }
      set { keyValue = value; }
    }
    
    /// <summary>
    /// Gets or sets the group projection.
    /// </summary>
    /// <value>A <see cref="RangeVariableDeclaration"/> object.</value>
    public RangeVariableDeclaration Projection {
      get { return projectionValue; }
      set { projectionValue = value; }
    }
    
    /// <summary>
    /// Gets or sets the group source.
    /// </summary>
    /// <value>A <see cref="RangeVariableDeclaration"/> object.</value>
    public RangeVariableDeclaration Source {
      get { return sourceValue; }
      set { sourceValue = value; }
    }
    
    /// <summary>
    /// Returns an <see cref="IEnumerator&lt;IAstNode&gt;"/> that can be used to iterate through the child nodes.
    /// </summary>
    /// <returns>An <see cref="IEnumerator&lt;IAstNode&gt;"/> instance.</returns>
    protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
      // Base children come first, then this node's parts.
      IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
      if (baseEnumerator != null)
        while (baseEnumerator.MoveNext())
          yield return baseEnumerator.Current;
      
      // The order is source, then key, then projection, which differs from the field order; this
      // yield order alone fixes what tree walks see.
      if (sourceValue != null)
        yield return sourceValue;
      if (keyValue != null)
        yield return keyValue;
      if (projectionValue != null)
        yield return projectionValue;
    }
  }
}
