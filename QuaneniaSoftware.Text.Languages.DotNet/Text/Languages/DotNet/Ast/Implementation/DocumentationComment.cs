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
  public class DocumentationComment : AstNodeBase
  {
    
    private string textValue;
    
    /// <summary>
    /// Gets the runtime language designer ID.
    /// </summary>
    /// <value>The runtime language designer ID.</value>
    public override int Id
    {
      get
      {
        return DotNetAstNodeId.DocumentationComment;
      }
    }
    
    /// <summary>
    /// Gets or sets the Text.
    /// </summary>
    /// <value>The Text.</value>
    public string Text
    {
      get
      {
        return this.textValue;
      }
      set
      {
        this.textValue = value;
      }
    }
  }
}
