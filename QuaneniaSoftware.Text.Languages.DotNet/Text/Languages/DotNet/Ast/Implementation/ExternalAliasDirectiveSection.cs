using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
  /// <summary>
  /// Represents a block of external alias directives.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
  public class ExternalAliasDirectiveSection : AstNodeBase {
    /// <summary>
    /// Stays null until Directives is first read, so a node with no directives never allocates a
    /// list.
    /// </summary>
    private IList<ExternalAliasDirective> directivesValue;
    
    /// <summary>
    /// Gets the ID of the AST node.
    /// </summary>
    /// <value>An <see cref="Int32"/> value.</value>
    public override int Id {
      // Fixed per node type and distinct among the types shown, so callers can tell node kinds
      // apart by this value.
      get { return DotNetAstNodeId.ExternalAliasDirectiveSection; }
    }
    
    /// <summary>
    /// Gets a collection of <see cref="ExternalAliasDirective"/> objects that represent the directives.
    /// </summary>
    /// <value>An <see cref="IList"/> value.</value>
    public IList<ExternalAliasDirective> Directives {
      get {
        // Reading this property allocates the list on first use, so use HasDirectives to test for
        // content without that cost.
        if (directivesValue == null)
          directivesValue = new List<ExternalAliasDirective>();
        return directivesValue;
      }
    }
    
    /// <summary>
    /// Returns a value indicating whether the <see cref="Directives"/> collection is not empty.
    /// </summary>
    /// <value>A <see cref="Boolean"/> value.</value>
    /// <remarks>This property improves performance by preventing a new collection instance from being created.</remarks>
    public bool HasDirectives {
      get {
        // Checks the field rather than the property so that a null list reads as empty without
        // being created.
        if ((directivesValue != null) && (directivesValue.Count > 0))
          return true;
        return false;
      }
    }
    
    /// <summary>
    /// Returns an <see cref="IEnumerator&lt;IAstNode&gt;"/> that can be used to iterate through the child nodes.
    /// </summary>
    /// <returns>An <see cref="IEnumerator&lt;IAstNode&gt;"/> instance.</returns>
    protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
      // Children from the base class come first, ahead of the directives.
      IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
      if (baseEnumerator != null)
        while (baseEnumerator.MoveNext())
          yield return baseEnumerator.Current;
      
      // A list never created means no directive children, and null entries in the list are skipped
      // rather than yielded.
      if (directivesValue != null) {
        foreach (ExternalAliasDirective item in directivesValue) {
          if (item != null)
            yield return item;
        }
      }
    }
  }
}
