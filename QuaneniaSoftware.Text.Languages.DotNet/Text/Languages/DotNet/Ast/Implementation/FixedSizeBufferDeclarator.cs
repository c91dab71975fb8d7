using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  /// <summary>
  /// Represents a buffer inside an unsafe method or class containing an unsafe method that can be assigned a fixed address in memory.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class FixedSizeBufferDeclarator : AstNodeBase {
    /// <summary>
    /// Any of these three may be null, and a null part is simply left out of the child list.
    /// </summary>
    private SimpleName nameValue;
    private Expression sizeExpressionValue;
    private QualifiedName typeValue;
    
    /// <summary>
    /// Gets the ID of the AST node.
    /// </summary>
    /// <value>An <see cref="Int32"/> value.</value>
    public override int Id {
      // Fixed per node type and distinct among the types shown, so node kinds can be told apart by
      // this value.
      get { return DotNetAstNodeId.FixedSizeBufferDeclarator; }
    }
    
    /// <summary>
    /// Gets or sets the identifier representing the buffer's name.
    /// </summary>
    /// <value>A <see cref="SimpleName"/> object.</value>
    public SimpleName Name {
      get { return nameValue; }
      set { nameValue = value; }
    }
    
    /// <summary>
    /// Gets or sets the expression representing the buffer's size.
    /// </summary>
    /// <value>An <see cref="Expression"/> object.</value>
    public Expression SizeExpression {
      get { return sizeExpressionValue; }
      set { sizeExpressionValue = value; }
    }
    
    /// <summary>
    /// Gets or sets the type name of the buffer.
    /// </summary>
    /// <value>A <see cref="QualifiedName"/> object.</value>
    public QualifiedName Type {
      get { return typeValue; }
      set { typeValue = value; }
    }
    
    /// <summary>
    /// Returns an <see cref="IEnumerator&lt;IAstNode&gt;"/> that can be used to iterate through the child nodes.
    /// </summary>
    /// <returns>An <see cref="IEnumerator&lt;IAstNode&gt;"/> instance.</returns>
    protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
      // Base children come first, followed by this node's own parts.
      IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
      if (baseEnumerator != null)
        while (baseEnumerator.MoveNext())
          yield return baseEnumerator.Current;
      
      // Children are yielded as type, then name, then size, which is source order; for example
      // type, name, size for a buffer such as an int array of length 10. Changing this order
      // changes tree walks.
      if (typeValue != null)
        yield return typeValue;
      if (nameValue != null)
        yield return nameValue;
      if (sizeExpressionValue != null)
        yield return sizeExpressionValue;
    }
  }
}
