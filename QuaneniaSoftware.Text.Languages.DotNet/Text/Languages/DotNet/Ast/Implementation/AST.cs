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
  
  /// <summary>
  /// Represents a AST node type.
  /// </summary>
  [GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class CheckedStatement : Statement
  {
    
    private Statement childStatementValue;
    
    /// <summary>
    /// Gets the runtime language designer ID.
    /// </summary>
    /// <value>The runtime language designer ID.</value>
    public override int Id
    {
      get
      {
        return DotNetAstNodeId.CheckedStatement;
      }
    }
    
    public Statement ChildStatement
    {
      get
      {
        return this.childStatementValue;
      }
      set
      {
        this.childStatementValue = value;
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
      if ((this.childStatementValue != null))
      {
        yield return this.childStatementValue;
      }
    }
  }
  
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
  
  /// <summary>
  /// Represents a AST node type.
  /// </summary>
  [GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class CompilationUnit : AstNodeBase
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
        return DotNetAstNodeId.CompilationUnit;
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
  
  /// <summary>
  /// Represents a AST node type.
  /// </summary>
  [GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class DefaultValueExpression : Expression
  {
    
    private QualifiedName typeValue;
    
    /// <summary>
    /// Gets the runtime language designer ID.
    /// </summary>
    /// <value>The runtime language designer ID.</value>
    public override int Id
    {
      get
      {
        return DotNetAstNodeId.DefaultValueExpression;
      }
    }
    
    /// <summary>
    /// Gets or sets the Type.
    /// </summary>
    /// <value>The Type.</value>
    public QualifiedName Type
    {
      get
      {
        return this.typeValue;
      }
      set
      {
        this.typeValue = value;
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
      if ((this.typeValue != null))
      {
        yield return this.typeValue;
      }
    }
  }
  
  /// <summary>
  /// Represents a AST node type.
  /// </summary>
  [GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class DistinctQueryOperator : QueryOperator
  {
    
    /// <summary>
    /// Gets the runtime language designer ID.
    /// </summary>
    /// <value>The runtime language designer ID.</value>
    public override int Id
    {
      get
      {
        return DotNetAstNodeId.DistinctQueryOperator;
      }
    }
  }
  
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
  
  /// <summary>
  /// Represents a AST node type.
  /// </summary>
  [GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class DoStatement : Statement
  {
    
    private Statement childStatementValue;
    private Expression conditionExpressionValue;
    
    /// <summary>
    /// Gets the runtime language designer ID.
    /// </summary>
    /// <value>The runtime language designer ID.</value>
    public override int Id
    {
      get
      {
        return DotNetAstNodeId.DoStatement;
      }
    }
    
    public Statement ChildStatement
    {
      get
      {
        return this.childStatementValue;
      }
      set
      {
        this.childStatementValue = value;
      }
    }
    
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
      if ((this.childStatementValue != null))
      {
        yield return this.childStatementValue;
      }
    }
  }
}
