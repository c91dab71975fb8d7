using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  /// <summary>
  /// Represents a fixed statement used in unsafe C# code.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class FixedStatement : Statement {
    /// <summary>
    /// The declarator list is created lazily, and the child statement stays null until it is set.
    /// </summary>
    private Statement childStatementValue;
    private IList<VariableDeclarator> variableDeclaratorsValue;
    
    /// <summary>
    /// Gets the ID of the AST node.
    /// </summary>
    /// <value>An <see cref="Int32"/> value.</value>
    public override int Id {
      // Fixed per node type and distinct among the types shown.
      get { return DotNetAstNodeId.FixedStatement; }
    }
    
    /// <summary>
    /// Gets or sets the statement to execute in the <c>fixed</c> body.
    /// </summary>
    /// <value>A <see cref="Statement"/> object.</value>
    public Statement ChildStatement {
      get { return childStatementValue; }
      set { childStatementValue = value; }
    }
    
    /// <summary>
    /// Gets a collection of <see cref="VariableDeclarator"/> objects that represent the variable declarators used with the <c>fixed</c> keyword.
    /// </summary>
    /// <value>An <see cref="IList"/> value.</value>
    public IList<VariableDeclarator> VariableDeclarators {
      get {
        // The first read allocates an empty list, so HasVariableDeclarators should be used for
        // checks that must not allocate.
        if (variableDeclaratorsValue == null)
          variableDeclaratorsValue = new List<VariableDeclarator>();
        return variableDeclaratorsValue;
      }
    }
    
    /// <summary>
    /// Returns a value indicating whether the <see cref="VariableDeclarators"/> collection is not empty.
    /// </summary>
    /// <value>A <see cref="Boolean"/> value.</value>
    /// <remarks>This property improves performance by preventing a new collection instance from being created.</remarks>
    public bool HasVariableDeclarators {
      get {
        // Reads the field directly, so a list that was never created counts as empty and stays
        // uncreated.
        if ((variableDeclaratorsValue != null) && (variableDeclaratorsValue.Count > 0))
          return true;
        return false;
      }
    }
    
    /// <summary>
    /// Returns an <see cref="IEnumerator&lt;IAstNode&gt;"/> that can be used to iterate through the child nodes.
    /// </summary>
    /// <returns>An <see cref="IEnumerator&lt;IAstNode&gt;"/> instance.</returns>
    protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
      // Base children come first so that the walk keeps source order.
      IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
      if (baseEnumerator != null)
        while (baseEnumerator.MoveNext())
          yield return baseEnumerator.Current;
      
      // The declarators are yielded before the body, matching the source, with null entries
      // skipped.
      if (variableDeclaratorsValue != null) {
        foreach (VariableDeclarator item in variableDeclaratorsValue) {
          if (item != null)
            yield return item;
        }
      }
      // The body comes last, and a null body contributes no child.
      if (childStatementValue != null)
        yield return childStatementValue;
    }
  }
}
