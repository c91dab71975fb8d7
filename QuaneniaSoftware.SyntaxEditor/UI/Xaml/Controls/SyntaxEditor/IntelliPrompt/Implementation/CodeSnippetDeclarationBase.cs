using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.RegularExpressions;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
  /// <summary>
  /// Represents a base class for a code snippet declaration.
  /// </summary>
  public abstract class CodeSnippetDeclarationBase : ICodeSnippetDeclaration
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="CodeSnippetDeclarationBase"/> class.
    /// </summary>
    protected CodeSnippetDeclarationBase()
    {
      // Declarations are editable unless IsEditable is later set to false.
      IsEditable = true;
    }
    
    /// <summary>
    /// Gets the string that represents the default declaration value.
    /// </summary>
    /// <value>The default text of the declaration.</value>
    public string DefaultText
    {
      // Stays null until it is assigned; nothing here supplies a default.
      get;
      set;
    }

    /// <summary>
    /// Gets the object that is used to invoke a run-time function when the snippet is inserted.
    /// </summary>
    /// <value>The object that is used to invoke a run-time function when the snippet is inserted.</value>
    public string FunctionInvocation
    {
      // Stored as text only; nothing in this class evaluates it.
      get;
      set;
    }

    /// <summary>
    /// Gets a case-insensitive key that identifies the code snippet field.
    /// </summary>
    /// <value>A case-insensitive key that identifies the code snippet field.</value>
    public string Id
    {
      // The value is stored as given. No case folding happens in this class.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the declaration content can be edited by the user.
    /// </summary>
    /// <value><c>true</c> if the declaration content can be edited by the user; otherwise, <c>false</c>.</value>
    public bool IsEditable
    {
      get;
      set;
    }

    /// <summary>
    /// Gets the <see cref="String"/> that represents a code snippet field's tooltip.
    /// </summary>
    /// <value>The <see cref="String"/> that represents a code snippet field's tooltip.</value>
    public string ToolTip
    {
      // CodeSnippetFieldQuickInfoProvider offers a hover session for a field only when this is
      // neither null nor empty.
      get;
      set;
    }
  }
}
