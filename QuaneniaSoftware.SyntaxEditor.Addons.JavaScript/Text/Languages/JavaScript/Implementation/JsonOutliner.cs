using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
  /// <summary>
  /// Represents an <see cref="IOutliner"/> for JSON.
  /// </summary>
  public class JsonOutliner : IOutliner {

    /// <summary>
    /// Gets an <see cref="IOutliningSource"/> for the specified <see cref="ITextSnapshot"/>.
    /// </summary>
    /// <param name="snapshot">The <see cref="ITextSnapshot"/> to retrieve the <see cref="IOutliningSource"/> for.</param>
    /// <returns>
    /// An <see cref="IOutliningSource"/> for the specified <see cref="ITextSnapshot"/>.
    /// </returns>
    public IOutliningSource GetOutliningSource(ITextSnapshot snapshot) {
      if (snapshot != null) {
        var document = snapshot.Document as ICodeDocument;
        if (document != null) {
          // Parse data may lag behind or be missing while parsing runs; without it no outlining
          // source is given.
          var parseData = document.ParseData as IJsonParseData;
          if (parseData != null) {
            // Nodes are built against the snapshot that was parsed, then translated so their
            // offsets match the requested snapshot.
            var result = new JsonOutliningSource(parseData.Snapshot);
            result.AddNodesFromParseData(parseData);
            result.TranslateTo(snapshot);
            return result;
          }
        }
      }

      // A null result means no outlining for this snapshot.
      return null;
    }

    /// <summary>
    /// Gets the <see cref="AutomaticOutliningUpdateTrigger"/> for the provider.
    /// </summary>
    /// <value>The <see cref="AutomaticOutliningUpdateTrigger"/> for the provider.</value>
    public AutomaticOutliningUpdateTrigger UpdateTrigger {
      get {
        // Outlining is rebuilt only when new parse data arrives, not on every keystroke.
        return AutomaticOutliningUpdateTrigger.ParseDataChanged;
      }
    }
  }
}
