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
  public class ClassBody : AstNodeBase
  {
    
    private IList<IAstNode> membersValue;
    
    /// <summary>
    /// Gets the runtime language designer ID.
    /// </summary>
    /// <value>The runtime language designer ID.</value>
    public override int Id
    {
      get
      {
        return DotNetAstNodeId.ClassBody;
      }
    }
    
    /// <summary>
    /// Gets the Members collection.
    /// </summary>
    /// <value>The Members collection.</value>
    public IList<IAstNode> Members
    {
      get
      {
        if ((this.membersValue == null))
        {
          this.membersValue = new System.Collections.Generic.List<IAstNode>();
        }
        return this.membersValue;
      }
    }
    
    /// <summary>
    /// Gets whether the node has any of its optional Members collection.
    /// </summary>
    /// <value><see langword="true"/> if the node has any of its optional Members collection; otherwise, <see langword="false"/>.</value>
    public bool HasMembers
    {
      get
      {
        if (((this.membersValue != null) 
              && (this.membersValue.Count > 0)))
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
      if ((this.membersValue != null))
      {
        foreach (IAstNode newItem in this.membersValue)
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
