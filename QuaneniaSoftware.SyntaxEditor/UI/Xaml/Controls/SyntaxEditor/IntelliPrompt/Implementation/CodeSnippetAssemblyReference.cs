using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.RegularExpressions;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
  /// <summary>
  /// Represents a code snippet assembly reference.
  /// </summary>
  public class CodeSnippetAssemblyReference : ICodeSnippetAssemblyReference
  {
    /// <summary>
    /// Gets or sets the assembly.
    /// </summary>
    /// <value>A <see cref="String"/> representing the name of the assembly being referenced.</value>
    public string Assembly { get; set; }

    /// <summary>
    /// Gets or sets the URL.
    /// </summary>
    /// <value>The <see cref="String"/> URL to an XML file containing the appropriate code snippet declarations.</value>
    public string Url { get; set; }
  }
}
