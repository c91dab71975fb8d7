namespace QuaneniaSoftware.Text.Exporters.Implementation
{
  /// <summary>
  /// Represents an <see cref="ITextExporter"/> that exports an HTML fragment with inlined styles.
  /// </summary>
  internal class HtmlInlineFragmentTextExporter : HtmlTextExporterBase
  {
    /// <summary>
    /// Gets the data format supported by the exporter.
    /// </summary>
    /// <value>The data format supported by the exporter.</value>
    public override string DataFormat
    {
      get { return "HTML"; }
    }

    /// <summary>
    /// Gets whether the exported content is a fragment (not an entire document).
    /// </summary>
    /// <value>
    /// <c>true</c> if the exported content is a fragment (not an entire document); otherwise, <c>false</c>.
    /// </value>
    protected override bool IsFragment
    {
      // Only the escaped, styled text is returned: no html, head, body or pre wrapper, and no
      // title even when one is set.
      get { return true; }
    }

    /// <summary>
    /// Gets whether CSS classes are used for styling.
    /// </summary>
    /// <value>
    /// <c>true</c> if CSS classes are used for styling; otherwise, <c>false</c>.
    /// </value>
    protected override bool UseCssClasses
    {
      // Each span carries its own style attribute, since a fragment has no head for a style block.
      get { return false; }
    }
  }
}
