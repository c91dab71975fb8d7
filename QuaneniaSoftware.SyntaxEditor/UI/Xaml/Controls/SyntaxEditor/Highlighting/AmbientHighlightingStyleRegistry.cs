using System.Text;
using QuaneniaSoftware.Compatibility;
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

      // Each display item but the change marks has a default style: most are plain and leave the editor's own brushes in force,
      // while find matches, whose tags take their brush from the style, get a background; the change marks have none, so the
      // selection margin's own mark brushes stay in force
      this.Register(DisplayItemClassificationTypes.CollapsedText, new HighlightingStyle());
      this.Register(DisplayItemClassificationTypes.CollapsibleRegion, new HighlightingStyle());
      this.Register(DisplayItemClassificationTypes.CurrentLine, new HighlightingStyle());
      this.Register(DisplayItemClassificationTypes.DelimiterMatching, new HighlightingStyle());
      this.Register(DisplayItemClassificationTypes.FindMatchHighlight, new HighlightingStyle(null, CompatibilityHelper.CreateSolidColorBrush(global::Windows.UI.Color.FromArgb(255, 255, 230, 128))));
      this.Register(DisplayItemClassificationTypes.IndentationGuides, new HighlightingStyle());
      this.Register(DisplayItemClassificationTypes.IndicatorMargin, new HighlightingStyle());
      this.Register(DisplayItemClassificationTypes.LineNumbers, new HighlightingStyle());
      this.Register(DisplayItemClassificationTypes.OutliningMarginSquare, new HighlightingStyle());
      this.Register(DisplayItemClassificationTypes.OutliningMarginVerticalRule, new HighlightingStyle());
      this.Register(DisplayItemClassificationTypes.PlainText, new HighlightingStyle());
      this.Register(DisplayItemClassificationTypes.VisibleWhitespace, new HighlightingStyle());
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
