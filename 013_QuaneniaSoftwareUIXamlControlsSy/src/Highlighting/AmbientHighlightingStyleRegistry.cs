using System.Text;
using QuaneniaSoftware.Products.SyntaxEditor;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting
{
  /// <summary>
  /// Provides a highlighting style registry that is infused into highlighting script styles.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
  public sealed class AmbientHighlightingStyleRegistry : HighlightingStyleRegistry
  {

    /// <summary>
    /// Only the Instance getter assigns this, and the private constructor leaves Instance as the
    /// only way to obtain the registry.
    /// </summary>
    private static IHighlightingStyleRegistry instance;

    /// <summary>
    /// Initializes a new instance of the <see cref="AmbientHighlightingStyleRegistry"/> class.
    /// </summary>
    private AmbientHighlightingStyleRegistry()
    {
      // The localized description is looked up once, when the single instance is first created.
      this.Description = SR.GetString(SRName.UIAmbientHighlightingStyleRegistryDescription);
    }

    /// <summary>
    /// Gets the singleton instance used by the editor view.
    /// </summary>
    /// <value>The singleton instance used by the editor view.</value>
    public static IHighlightingStyleRegistry Instance
    {
      get {
        // Built on the first read of Instance rather than at type load; every later read returns
        // that same registry.
        if (instance == null)
          instance = new AmbientHighlightingStyleRegistry();
        return instance;
      }
    }

  }

}
