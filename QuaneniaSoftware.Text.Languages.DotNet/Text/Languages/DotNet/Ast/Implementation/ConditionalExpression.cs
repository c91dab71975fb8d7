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
  public class ConditionalExpression : Expression
  {
    
    private Expression conditionExpressionValue;
    private Expression falseExpressionValue;
    private Expression trueExpressionValue;
    
    /// <summary>
    /// Gets the runtime language designer ID.
    /// </summary>
    /// <value>The runtime language designer ID.</value>
    public override int Id
    {
      get
      {
        return DotNetAstNodeId.ConditionalExpression;
      }
    }
    
    /// <summary>
    /// Gets or sets the ConditionExpression.
    /// </summary>
    /// <value>The ConditionExpression.</value>
    public Expression ConditionExpression
    {
      get
      {
        return this.conditionExpressionValue;
      }
      set
      {
        this.conditionExpressionValue = value;
      }
    }
    
    /// <summary>
    /// Gets or sets the FalseExpression.
    /// </summary>
    /// <value>The FalseExpression.</value>
    public Expression FalseExpression
    {
      get
      {
        return this.falseExpressionValue;
      }
      set
      {
        this.falseExpressionValue = value;
      }
    }
    
    /// <summary>
    /// Gets or sets the TrueExpression.
    /// </summary>
    /// <value>The TrueExpression.</value>
    public Expression TrueExpression
    {
      get
      {
        return this.trueExpressionValue;
      }
      set
      {
        this.trueExpressionValue = value;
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
      if ((this.conditionExpressionValue != null))
      {
        yield return this.conditionExpressionValue;
      }
      if ((this.trueExpressionValue != null))
      {
        yield return this.trueExpressionValue;
      }
      if ((this.falseExpressionValue != null))
      {
        yield return this.falseExpressionValue;
      }
    }
  }
}
