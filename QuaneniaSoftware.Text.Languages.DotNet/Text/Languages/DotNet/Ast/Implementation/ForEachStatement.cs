using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  /// <summary>
  /// Represents a <see langword="foreach"/> loop.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class ForEachStatement : Statement {
    /// <summary>
    /// All three parts may be null on an incomplete node, and each is skipped when walking.
    /// </summary>
    private Statement childStatementValue;
    private Expression elementExpressionValue;
    private Expression enumerableExpressionValue;
    
    /// <summary>
    /// Gets the ID of the AST node.
    /// </summary>
    /// <value>An <see cref="Int32"/> value.</value>
    public override int Id {
      // Fixed per node type and distinct among the types shown.
      get { return DotNetAstNodeId.ForEachStatement; }
    }
    
    /// <summary>
    /// Gets or sets the statement to execute in the <c>foreach</c> body.
    /// </summary>
    /// <value>A <see cref="Statement"/> object.</value>
    public Statement ChildStatement {
      get { return childStatementValue; }
      set { childStatementValue = value; }
    }
    
    /// <summary>
    /// Gets or sets the expression representing the looping element.
    /// </summary>
    /// <value>An <see cref="Expression"/> object.</value>
    public Expression ElementExpression {
      get { return elementExpressionValue; }
      set { elementExpressionValue = value; }
    }
    
    /// <summary>
    /// Gets or sets the expression representing the enumerable object.
    /// </summary>
    /// <value>An <see cref="Expression"/> object.</value>
    public Expression EnumerableExpression {
      get { return enumerableExpressionValue; }
      set { enumerableExpressionValue = value; }
    }
    
    /// <summary>
    /// Returns an <see cref="IEnumerator&lt;IAstNode&gt;"/> that can be used to iterate through the child nodes.
    /// </summary>
    /// <returns>An <see cref="IEnumerator&lt;IAstNode&gt;"/> instance.</returns>
    protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
      // Base children come first, then this node's parts in source order.
      IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
      if (baseEnumerator != null)
        while (baseEnumerator.MoveNext())
          yield return baseEnumerator.Current;
      
      // The element comes before the enumerable and the body last, mirroring the source text; for
      // example x, then items, then the body. Reordering these changes the walk order.
      if (elementExpressionValue != null)
        yield return elementExpressionValue;
      if (enumerableExpressionValue != null)
        yield return enumerableExpressionValue;
      if (childStatementValue != null)
        yield return childStatementValue;
    }
  }
}
