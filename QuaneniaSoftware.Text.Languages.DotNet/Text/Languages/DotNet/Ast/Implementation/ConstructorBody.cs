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
  public class ConstructorBody : AstNodeBase
  {
    
    private IList<Statement> statementsValue;
    
    /// <summary>
    /// Gets the runtime language designer ID.
    /// </summary>
    /// <value>The runtime language designer ID.</value>
    public override int Id
    {
      get
      {
        return DotNetAstNodeId.ConstructorBody;
      }
    }
    
    /// <summary>
    /// Gets the Statements collection.
    /// </summary>
    /// <value>The Statements collection.</value>
    public IList<Statement> Statements
    {
      get
      {
        if ((this.statementsValue == null))
        {
          this.statementsValue = new System.Collections.Generic.List<Statement>();
        }
        return this.statementsValue;
      }
    }
    
    /// <summary>
    /// Gets whether the node has any of its optional Statements collection.
    /// </summary>
    /// <value><see langword="true"/> if the node has any of its optional Statements collection; otherwise, <see langword="false"/>.</value>
    public bool HasStatements
    {
      get
      {
        if (((this.statementsValue != null) 
              && (this.statementsValue.Count > 0)))
        {
          return true;
        }
        return false;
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
      if ((this.statementsValue != null))
      {
        foreach (Statement newItem in this.statementsValue)
        {
          if ((newItem != null))
          {
            yield return newItem;
          }
        }
      }
    }
  }
}
