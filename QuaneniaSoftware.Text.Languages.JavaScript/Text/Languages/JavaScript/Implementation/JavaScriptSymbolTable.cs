/*
 * Records identifier names in a dictionary keyed by name. The first sighting of a name creates a
 * symbol, and each later sighting increments that symbol's usage count. Symbols exposes the stored
 * entries.
 */
namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation
{
  using System.Collections.Generic;
  using QuaneniaSoftware.Text;

  public class JavaScriptSymbolTable : IJavaScriptSymbolTable
  {
    internal void IncrementSymbolUsage(string name)
    {
      IJavaScriptSymbol symbol = null;

      // Retrieve
      if (this.symbols.TryGetValue(name, out symbol))
      {
        // Found it, so increment usage
        symbol.UsageCount++;
        return;
      }

      // Add new
      symbol = new JavaScriptSymbol(name);
      // A first use only creates the symbol; its starting count comes from its constructor.
      this.symbols[name] = symbol;
    }

    public IEnumerable<IJavaScriptSymbol> Symbols
    {
      get { return this.symbols.Values; }
    }

    private Dictionary<string, IJavaScriptSymbol> symbols = new Dictionary<string, IJavaScriptSymbol>();
  }
}
