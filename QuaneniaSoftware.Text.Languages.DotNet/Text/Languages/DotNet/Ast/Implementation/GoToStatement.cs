using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  /// <summary>
  /// Represents a <see langword="goto"/> jump statement.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class GoToStatement : Statement {
    /// <summary>
    /// May be null, in which case the node has no children of its own.
    /// </summary>
    private Expression labelValue;
    
    /// <summary>
    /// Gets the ID of the AST node.
    /// </summary>
    /// <value>An <see cref="Int32"/> value.</value>
    public override int Id {
      // Fixed per node type and distinct among the types shown.
      get { return DotNetAstNodeId.GoToStatement; }
    }
    
    /// <summary>
    /// Gets or sets the <see cref="Expression"/> that represents the label to jump to.
    /// </summary>
    /// <value>An <see cref="Expression"/> object.</value>
    public Expression Label {
      get { return labelValue; }
      set { labelValue = value; }
    }
    
    /// <summary>
    /// Returns an <see cref="IEnumerator&lt;IAstNode&gt;"/> that can be used to iterate through the child nodes.
    /// </summary>
    /// <returns>An <see cref="IEnumerator&lt;IAstNode&gt;"/> instance.</returns>
    protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
      // Base children come first, then the label if one is present.
      IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
      if (baseEnumerator != null)
        while (baseEnumerator.MoveNext())
          yield return baseEnumerator.Current;
      
      if (labelValue != null)
        yield return labelValue;
    }
  }
}
