/*
 * A collection of module definitions that supports lookup by module Name. The name dictionary is
 * built on the first lookup and cached, and every item added afterwards clears the cache so that
 * the next lookup rebuilds it. Create fills a new collection and then marks it read-only, or
 * returns the shared Empty instance.
 */
using QuaneniaSoftware.Text.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {
  internal class ModuleDefinitionCollection : SimpleSynchronizedCollection<IModuleDefinition>, IModuleDefinitionCollection {
    public static readonly IModuleDefinitionCollection Empty = new ModuleDefinitionCollection() { IsReadOnlyCore = true };
    private IDictionary<string, IModuleDefinition> names;

    internal static IModuleDefinitionCollection Create(IEnumerable<IModuleDefinition> items) {
      if ((items != null) && (items.Any())) {
        var result = new ModuleDefinitionCollection();
        foreach (var item in items)
          result.Add(item);
        result.IsReadOnlyCore = true;
        return result;
      }
      return Empty;
    }

    /// <summary>
    /// Items with a null Name are skipped, and a later item with the same Name replaces an earlier
    /// one. Because Name comes from the file name alone, modules in different packages can collide
    /// here.
    /// </summary>
    private IDictionary<string, IModuleDefinition> GetOrCreateNamesDictionary() {
      var result = this.names;
      if (result == null) {
        result = new Dictionary<string, IModuleDefinition>();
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
    /// Clearing the cache after each add keeps indexer lookups in line with the current items.
    /// </summary>
    protected override void OnItemAdded(int index, IModuleDefinition value) {
      base.OnItemAdded(index, value);
      this.names = null;
    }

    /// <summary>
    /// Throws on a null name and returns null when no module matches.
    /// </summary>
    public IModuleDefinition this[string name] {
      get {
        if (name == null)
          throw new ArgumentNullException("name");
        var dictionary = this.GetOrCreateNamesDictionary();
        IModuleDefinition item;
        if (dictionary.TryGetValue(name, out item))
          return item;
        return null;
      }
    }
  }
}
