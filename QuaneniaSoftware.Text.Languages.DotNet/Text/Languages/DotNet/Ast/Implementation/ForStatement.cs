using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  /// <summary>
  /// Represents a <see langword="for"/> loop.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class ForStatement : Statement {
    /// <summary>
    /// Both expression lists are created only on demand, while the condition and the body may stay
    /// null.
    /// </summary>
    private Statement childStatementValue;
    private Expression conditionExpressionValue;
    private IList<Expression> initializerExpressionsValue;
    private IList<Expression> iteratorExpressionsValue;
    
    /// <summary>
    /// Gets the ID of the AST node.
    /// </summary>
    /// <value>An <see cref="Int32"/> value.</value>
    public override int Id {
      // Fixed per node type and distinct among the types shown.
      get { return DotNetAstNodeId.ForStatement; }
    }
    
    /// <summary>
    /// Gets or sets the statement to execute in the <c>for</c> body.
    /// </summary>
    /// <value>A <see cref="Statement"/> object.</value>
    public Statement ChildStatement {
      get { return childStatementValue; }
      set { childStatementValue = value; }
    }
    
    /// <summary>
    /// Gets or sets the expression representing the condition.
    /// </summary>
    /// <value>An <see cref="Expression"/> object.</value>
    public Expression ConditionExpression {
      get { return conditionExpressionValue; }
      set { conditionExpressionValue = value; }
    }
    
    /// <summary>
    /// Gets a collection of <see cref="Expression"/> objects representing the initializers.
    /// </summary>
    /// <value>An <see cref="IList"/> value.</value>
    public IList<Expression> InitializerExpressions {
      get {
        // Reading the property creates the list, and HasInitializerExpressions avoids doing that.
        if (initializerExpressionsValue == null)
          initializerExpressionsValue = new List<Expression>();
        return initializerExpressionsValue;
      }
    }
    
    /// <summary>
    /// Returns a value indicating whether the <see cref="InitializerExpressions"/> collection is not empty.
    /// </summary>
    /// <value>A <see cref="Boolean"/> value.</value>
    /// <remarks>This property improves performance by preventing a new collection instance from being created.</remarks>
    public bool HasInitializerExpressions {
      get {
        // Inspects the field so that testing for content never allocates a list.
        if ((initializerExpressionsValue != null) && (initializerExpressionsValue.Count > 0))
          return true;
        return false;
      }
    }
    
    /// <summary>
    /// Gets a collection of <see cref="Expression"/> objects representing the iterators.
    /// </summary>
    /// <value>An <see cref="IList"/> value.</value>
    public IList<Expression> IteratorExpressions {
      get {
        // Reading the property creates the list, and HasIteratorExpressions avoids doing that.
        if (iteratorExpressionsValue == null)
          iteratorExpressionsValue = new List<Expression>();
        return iteratorExpressionsValue;
      }
    }
    
    /// <summary>
    /// Returns a value indicating whether the <see cref="IteratorExpressions"/> collection is not empty.
    /// </summary>
    /// <value>A <see cref="Boolean"/> value.</value>
    /// <remarks>This property improves performance by preventing a new collection instance from being created.</remarks>
    public bool HasIteratorExpressions {
      get {
        // A null list reads as empty without being created.
        if ((iteratorExpressionsValue != null) && (iteratorExpressionsValue.Count > 0))
          return true;
        return false;
      }
    }
    
    /// <summary>
    /// Returns an <see cref="IEnumerator&lt;IAstNode&gt;"/> that can be used to iterate through the child nodes.
    /// </summary>
    /// <returns>An <see cref="IEnumerator&lt;IAstNode&gt;"/> instance.</returns>
    protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
      // Base children come first, then the loop parts in source order.
      IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
      if (baseEnumerator != null)
        while (baseEnumerator.MoveNext())
          yield return baseEnumerator.Current;
      
      // Initializers are yielded first, then the condition, then the iterators, then the body,
      // matching the layout of a for header. For example, with one initializer, a condition, two
      // iterators and a body, five children follow the base ones. Null entries and absent parts
      // are skipped.
      if (initializerExpressionsValue != null) {
        foreach (Expression item in initializerExpressionsValue) {
          if (item != null)
            yield return item;
        }
      }
      if (conditionExpressionValue != null)
        yield return conditionExpressionValue;
      if (iteratorExpressionsValue != null) {
        foreach (Expression item in iteratorExpressionsValue) {
          if (item != null)
            yield return item;
        }
      }
      if (childStatementValue != null)
        yield return childStatementValue;
    }
  }
}
