/*
 * A read-only collection of function definitions that also supports lookup by name. Create copies
 * a sequence into a new collection and then marks it read-only, or returns the shared Empty
 * instance when there is nothing to copy. The string indexer builds a name-to-definition
 * dictionary on its first lookup and keeps it in the names field.
 */
using QuaneniaSoftware.Text.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {
  internal class FunctionDefinitionCollection : SimpleSynchronizedCollection<IFunctionDefinition>, IFunctionDefinitionCollection {
    public static readonly IFunctionDefinitionCollection Empty = new FunctionDefinitionCollection() { IsReadOnlyCore = true };
    private IDictionary<string, IFunctionDefinition> names;

    /// <summary>
    /// A null or empty sequence returns the shared Empty instance rather than a new collection, so
    /// callers may get the same object back from many calls.
    /// </summary>
    internal static IFunctionDefinitionCollection Create(IEnumerable<IFunctionDefinition> items) {
      if ((items != null) && (items.Any())) {
        var result = new FunctionDefinitionCollection();
        foreach (var item in items)
          result.Add(item);
        // Read-only is set only after the loop, so the items are added while the collection still
        // reports itself as writable.
        result.IsReadOnlyCore = true;
        return result;
      }
      return Empty;
    }

    /// <summary>
    /// Items with a null Name are skipped; when two items share a name the later one overwrites the
    /// earlier, so lookup returns the last one added.
    /// </summary>
    private IDictionary<string, IFunctionDefinition> GetOrCreateNamesDictionary() {
      var result = this.names;
      if (result == null) {
        result = new Dictionary<string, IFunctionDefinition>();
        foreach (var item in this) {
          if (item.Name != null)
            result[item.Name] = item;
        }
        this.names = result;
      }
      return result;
    }

    internal bool IsReadOnlyCore { get; set; }

    public override bool IsReadOnly {
      get { return this.IsReadOnlyCore; }
    }

    /// <summary>
    /// Throws on a null name and returns null, rather than throwing, when no item has that name.
    /// </summary>
    public IFunctionDefinition this[string name] {
      get {
        if (name == null)
          throw new ArgumentNullException("name");
        var dictionary = this.GetOrCreateNamesDictionary();
        IFunctionDefinition item;
        if (dictionary.TryGetValue(name, out item))
          return item;
        return null;
      }
    }
  }
}
