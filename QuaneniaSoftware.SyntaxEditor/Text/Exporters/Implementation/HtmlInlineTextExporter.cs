namespace QuaneniaSoftware.Text.Exporters.Implementation
{
  /// <summary>
  /// Represents an <see cref="ITextExporter"/> that exports inlined HTML formatting.
  /// </summary>
  internal class HtmlInlineTextExporter : HtmlTextExporterBase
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
      get { return false; }
    }

    /// <summary>
    /// Gets whether CSS classes are used for styling.
    /// </summary>
    /// <value>
    /// <c>true</c> if CSS classes are used for styling; otherwise, <c>false</c>.
    /// </value>
    protected override bool UseCssClasses
    {
      // A full page with inline styles: the html wrapper and title are written, but the head gets
      // no style block because no classes are collected.
      get { return false; }
    }
  }
}
