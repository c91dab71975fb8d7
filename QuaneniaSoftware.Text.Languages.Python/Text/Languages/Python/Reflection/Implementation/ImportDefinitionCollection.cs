/*
 * A collection of import definitions that is filled and then frozen by Create, with one shared
 * read-only Empty instance for null or empty input.
 */
using QuaneniaSoftware.Text.Utility;
using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {
  internal class ImportDefinitionCollection : SimpleSynchronizedCollection<IImportDefinition>, IImportDefinitionCollection {
    public static readonly IImportDefinitionCollection Empty = new ImportDefinitionCollection() { IsReadOnlyCore = true };

    /// <summary>
    /// Items are added before read-only is set; a null or empty sequence returns Empty instead of
    /// allocating a new collection.
    /// </summary>
    internal static IImportDefinitionCollection Create(IEnumerable<IImportDefinition> items) {
      if ((items != null) && (items.Any())) {
        var result = new ImportDefinitionCollection();
        foreach (var item in items)
          result.Add(item);
        result.IsReadOnlyCore = true;
        return result;
      }
      return Empty;
    }

    internal bool IsReadOnlyCore { get; set; }

    public override bool IsReadOnly {
      get { return this.IsReadOnlyCore; }
    }
  }
}
