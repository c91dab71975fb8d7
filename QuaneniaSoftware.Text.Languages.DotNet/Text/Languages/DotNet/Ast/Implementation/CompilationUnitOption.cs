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
  public class CompilationUnitOption : AstNodeBase
  {
    
    private string nameValue;
    private string valueValue;
    
    /// <summary>
    /// Gets the runtime language designer ID.
    /// </summary>
    /// <value>The runtime language designer ID.</value>
    public override int Id
    {
      get
      {
        return DotNetAstNodeId.CompilationUnitOption;
      }
    }
    
    /// <summary>
    /// Gets or sets the Name.
    /// </summary>
    /// <value>The Name.</value>
    public string Name
    {
      get
      {
        return this.nameValue;
      }
      set
      {
        this.nameValue = value;
      }
    }
    
    /// <summary>
    /// Gets or sets the Value.
    /// </summary>
    /// <value>The Value.</value>
    public string Value
    {
      get
      {
        return this.valueValue;
      }
      set
      {
        this.valueValue = value;
      }
    }
  }
}
