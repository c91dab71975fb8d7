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
  public class CatchClause : AstNodeBase
  {
    
    private BlockStatement catchBlockValue;
    private Expression conditionExpressionValue;
    private VariableDeclarator variableDeclaratorValue;
    
    /// <summary>
    /// Gets the runtime language designer ID.
    /// </summary>
    /// <value>The runtime language designer ID.</value>
    public override int Id
    {
      get
      {
        return DotNetAstNodeId.CatchClause;
      }
    }
    
    /// <summary>
    /// Gets or sets the CatchBlock.
    /// </summary>
    /// <value>The CatchBlock.</value>
    public BlockStatement CatchBlock
    {
      get
      {
        return this.catchBlockValue;
      }
      set
      {
        this.catchBlockValue = value;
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
    /// Gets or sets the VariableDeclarator.
    /// </summary>
    /// <value>The VariableDeclarator.</value>
    public VariableDeclarator VariableDeclarator
    {
      get
      {
        return this.variableDeclaratorValue;
      }
      set
      {
        this.variableDeclaratorValue = value;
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
      if ((this.variableDeclaratorValue != null))
      {
        yield return this.variableDeclaratorValue;
      }
      if ((this.conditionExpressionValue != null))
      {
        yield return this.conditionExpressionValue;
      }
      if ((this.catchBlockValue != null))
      {
        yield return this.catchBlockValue;
      }
    }
  }
}
