namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
  using AstNodeBase = QuaneniaSoftware.Text.Parsing.Implementation.AstNodeBase;
  using IAstNode = QuaneniaSoftware.Text.Parsing.IAstNode;
  using System.Collections.Generic;
  using System.CodeDom.Compiler;
  
  /// <summary>
  /// Represents a AST node type.
  /// </summary>
  [GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class CheckedExpression : Expression
  {
    
    private Expression childExpressionValue;
    
    /// <summary>
    /// Gets the runtime language designer ID.
    /// </summary>
    /// <value>The runtime language designer ID.</value>
    public override int Id
    {
      get
      {
        return DotNetAstNodeId.CheckedExpression;
      }
    }
    
    public Expression ChildExpression
    {
      get
      {
        return this.childExpressionValue;
      }
      set
      {
        this.childExpressionValue = value;
      }
    }
    
    protected override System.Collections.Generic.IEnumerator<IAstNode> GetChildrenEnumerator()
    {
      System.Collections.Generic.IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
      if ((baseEnumerator != null))
      {
        while (baseEnumerator.MoveNext())
        {
          yield return baseEnumerator.Current;
        }
      }
      if ((this.childExpressionValue != null))
      {
        yield return this.childExpressionValue;
      }
    }
  }
}
