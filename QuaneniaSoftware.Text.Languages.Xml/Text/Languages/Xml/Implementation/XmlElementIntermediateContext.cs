/*
 * Holds what is gathered about one element while a context is built: its tree node, start-tag name
 * range, end-tag range, attributes and namespace declarations. Name and NamespacePrefix split the
 * prefixed name at its first colon.
 */
namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
  using System.Collections.Generic;

  internal class XmlElementIntermediateContext {
    public XmlElementIntermediateContext() {
      this.Attributes = new List<XmlAttributeIntermediateContext>();
      this.NamespaceDeclarations = new Dictionary<string, string>();
    }
    public QuaneniaSoftware.Text.Parsing.IAstNode AstNode { get; set; }
    public IList<XmlAttributeIntermediateContext> Attributes { get; private set; }
    public TextSnapshotRange? EndTagSnapshotRange { get; set; }
    /// <summary>
    /// Uses PrefixedName when set, otherwise the start-tag range text. "x:item" gives "item",
    /// "item" stays "item", and an empty name gives null.
    /// </summary>
    public string Name {
      get {
        var fullName = (this.PrefixedName ?? this.StartTagNameSnapshotRange.Text);
        if (!string.IsNullOrEmpty(fullName)) {
          var prefixIndex = fullName.IndexOf(":", System.StringComparison.Ordinal);
          if (prefixIndex != -1)
            return fullName.Substring(prefixIndex + 1).Trim();
          return fullName.Trim();
        }
        return null;
      }
    }
    public IDictionary<string, string> NamespaceDeclarations { get; private set; }
    /// <summary>
    /// Reads the same source as Name. "x:item" gives "x", and a name without a colon gives null.
    /// </summary>
    public string NamespacePrefix {
      get {
        var nameString = (this.PrefixedName ?? this.StartTagNameSnapshotRange.Text);
        if (!string.IsNullOrEmpty(nameString)) {
          var prefixIndex = nameString.IndexOf(":", System.StringComparison.Ordinal);
          if (prefixIndex != -1)
            return nameString.Substring(0, prefixIndex).Trim();
        }
        return null;
      }
    }
    public string PrefixedName { get; set; }
    public TextSnapshotRange StartTagNameSnapshotRange { get; set; }
    public override string ToString() {
      return "XmlElementIntermediateContext[Name=" + this.Name + "]";
    }
  }
}
