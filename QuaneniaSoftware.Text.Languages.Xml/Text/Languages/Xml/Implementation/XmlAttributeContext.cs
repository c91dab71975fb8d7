namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
  using System;
  using System.Collections.Generic;
  using System.Xml;

  /// <summary>
  /// An attribute at a caret position, tied to its owning element context.
  /// </summary>
  internal class XmlAttributeContext : IXmlAttributeContext {

    /// <summary>
    /// Resolves the attribute's prefix through the namespace prefix mappings that are in scope at its element. An
    /// attribute without a prefix is in no namespace.
    /// </summary>
    public XmlAttributeContext(XmlAttributeIntermediateContext intermediateContext, IXmlElementContext element, Dictionary<string, string> namespacePrefixMappings) {
      if (intermediateContext == null) throw new ArgumentNullException("intermediateContext");
      if (namespacePrefixMappings == null) throw new ArgumentNullException("namespacePrefixMappings");

      this.Element = element;
      this.NameSnapshotRange = intermediateContext.NameSnapshotRange;

      string fullName = (this.NameSnapshotRange.Text ?? String.Empty).Trim();
      string localName = fullName;
      int prefixIndex = fullName.IndexOf(":", StringComparison.Ordinal);
      if (prefixIndex != -1) {
        this.NamespacePrefix = fullName.Substring(0, prefixIndex);
        localName = fullName.Substring(prefixIndex + 1);
      }

      string namespaceUri = null;
      if (this.NamespacePrefix != null)
        namespacePrefixMappings.TryGetValue(this.NamespacePrefix, out namespaceUri);
      this.QualifiedName = new XmlQualifiedName(localName, namespaceUri);
    }

    /// <summary>
    /// Gets the element context that owns the attribute.
    /// </summary>
    public IXmlElementContext Element { get; private set; }

    public string Name { get { return this.QualifiedName.Name; } }

    public string Namespace { get { return this.QualifiedName.Namespace; } }

    /// <summary>
    /// Gets the namespace prefix written before the attribute name, or <see langword="null"/> when there is none.
    /// </summary>
    public string NamespacePrefix { get; private set; }

    /// <summary>
    /// Gets the range of the attribute's name within the snapshot's text.
    /// </summary>
    public TextSnapshotRange NameSnapshotRange { get; private set; }

    /// <summary>
    /// Gets the qualified name.
    /// </summary>
    public XmlQualifiedName QualifiedName { get; private set; }

    public override string ToString() { return "XmlAttributeContext[Name=" + this.Name + "]"; }
  }
}
