/*
 * Holds one parsed import statement and renders it as Python source text: a bare import of Source,
 * or a from-import when merged names are present.
 */
using System.Text;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {
  internal class ImportDefinition : IImportDefinition {
    internal IAliasedTextCollection mergedNames;
    internal IAliasedText source;

    public IAliasedTextCollection MergedNames {
      // Returns the shared empty collection when no names were set, so callers need no null check.
      get { return this.mergedNames ?? AliasedTextCollection.Empty; }
    }

    public IAliasedText Source {
      get { return this.source; }
    }

    public override string ToString() {
      var builder = new StringBuilder();

      // With merged names "a" and "b" and source "pkg", this produces "from pkg import a, b"; with
      // none it produces "import pkg".
      if ((this.mergedNames != null) && (this.mergedNames.Count > 0)) {
        builder.Append("from ");
        builder.Append(this.Source);
        builder.Append(" import ");
        for (var index = 0; index < this.mergedNames.Count; index++) {
          if (index > 0)
            builder.Append(", ");
          builder.Append(this.mergedNames[index]);
        }
      }
      else {
        builder.Append("import ");
        builder.Append(this.Source);
      }

      return builder.ToString();
    }
  }
}
