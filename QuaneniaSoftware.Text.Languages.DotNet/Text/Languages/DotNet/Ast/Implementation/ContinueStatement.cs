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
  public class ContinueStatement : Statement
  {
    
    private ContinueKind kindValue;
    
    /// <summary>
    /// Gets the runtime language designer ID.
    /// </summary>
    /// <value>The runtime language designer ID.</value>
    public override int Id
    {
      get
      {
        return DotNetAstNodeId.ContinueStatement;
      }
    }
    
    /// <summary>
    /// Gets or sets the Kind.
    /// </summary>
    /// <value>The Kind.</value>
    public ContinueKind Kind
    {
      get
      {
        return this.kindValue;
      }
      set
      {
        this.kindValue = value;
      }
    }
  }
}
