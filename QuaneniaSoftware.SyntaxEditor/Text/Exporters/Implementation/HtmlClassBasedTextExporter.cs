namespace QuaneniaSoftware.Text.Exporters.Implementation
{
  /// <summary>
  /// Represents an <see cref="ITextExporter"/> that exports HTML using class-based styling.
  /// </summary>
  internal class HtmlClassBasedTextExporter : HtmlTextExporterBase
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
      // A full page with a generated style block in its head; spans refer to those classes by
      // name.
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
      // Class rules are collected during export and written once each, instead of repeating style
      // attributes on every span.
      get { return true; }
    }
  }
}
