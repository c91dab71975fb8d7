namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {

  /// <summary>
  /// Attribute data gathered from tokens or the AST before it is turned into <see cref="XmlAttributeContext"/>.
  /// </summary>
  internal class XmlAttributeIntermediateContext {

    /// <summary>
    /// Gets or sets the range of the attribute's name, which may carry a namespace prefix (<c>x:Name</c>).
    /// </summary>
    public TextSnapshotRange NameSnapshotRange { get; set; }

    public override string ToString() {
      return "XmlAttributeIntermediateContext[Name=" + this.NameSnapshotRange.Text + "]";
    }
  }
}
