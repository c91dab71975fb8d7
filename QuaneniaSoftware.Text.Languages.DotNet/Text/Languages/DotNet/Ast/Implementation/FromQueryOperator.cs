using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  /// <summary>
  /// Represents a query operator that uses a <c>from</c> clause.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class FromQueryOperator : QueryOperator {
    /// <summary>
    /// Stays null until Declarators is read, so a from clause with no declarators allocates
    /// nothing.
    /// </summary>
    private IList<RangeVariableDeclarator> declaratorsValue;
    
    /// <summary>
    /// Gets the ID of the AST node.
    /// </summary>
    /// <value>An <see cref="Int32"/> value.</value>
    public override int Id {
      // Fixed per node type and distinct among the types shown.
      get { return DotNetAstNodeId.FromQueryOperator; }
    }
    
    /// <summary>
    /// Gets a collection of <see cref="RangeVariableDeclarator"/> objects that represent the declarators.
    /// </summary>
    /// <value>An <see cref="IList"/> value.</value>
    public IList<RangeVariableDeclarator> Declarators {
      get {
        // The first read allocates the list, and HasDeclarators is used to check without
        // allocating.
        if (declaratorsValue == null)
          declaratorsValue = new List<RangeVariableDeclarator>();
        return declaratorsValue;
      }
    }
    
    /// <summary>
    /// Returns a value indicating whether the <see cref="Declarators"/> collection is not empty.
    /// </summary>
    /// <value>A <see cref="Boolean"/> value.</value>
    /// <remarks>This property improves performance by preventing a new collection instance from being created.</remarks>
    public bool HasDeclarators {
      get {
        // Reads the field so that a list that was never created counts as empty.
        if ((declaratorsValue != null) && (declaratorsValue.Count > 0))
          return true;
        return false;
      }
    }
    
    /// <summary>
    /// Returns an <see cref="IEnumerator&lt;IAstNode&gt;"/> that can be used to iterate through the child nodes.
    /// </summary>
    /// <returns>An <see cref="IEnumerator&lt;IAstNode&gt;"/> instance.</returns>
    protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
      // Base children come first, ahead of the declarators.
      IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
      if (baseEnumerator != null)
        while (baseEnumerator.MoveNext())
          yield return baseEnumerator.Current;
      
      // Declarators are yielded in list order, and null entries are skipped.
      if (declaratorsValue != null) {
        foreach (RangeVariableDeclarator item in declaratorsValue) {
          if (item != null)
            yield return item;
        }
      }
    }
  }
}
