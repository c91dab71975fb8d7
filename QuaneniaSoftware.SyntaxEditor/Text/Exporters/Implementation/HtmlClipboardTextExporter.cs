namespace QuaneniaSoftware.Text.Exporters.Implementation
{
  using System;
  using System.Globalization;
  using System.Text;

  /// <summary>
  /// Represents an <see cref="ITextExporter"/> that exports inline HTML in the format suitable to be placed on the clipboard.
  /// </summary>
  internal class HtmlClipboardTextExporter : HtmlInlineFragmentTextExporter
  {
    /// <summary>
    /// Gets the data format supported by the exporter.
    /// </summary>
    /// <value>The data format supported by the exporter.</value>
    public override string DataFormat
    {
      // Uses the platform's standard HTML clipboard format id rather than the plain "HTML" of the
      // other exporters.
      get { return Windows.ApplicationModel.DataTransfer.StandardDataFormats.Html; }
    }

    /// <summary>
    /// Exports the specified <see cref="ITextSnapshot"/> as formatted text.
    /// </summary>
    /// <param name="snapshot">The <see cref="ITextSnapshot"/> to export.</param>
    /// <param name="textRanges">A collection of <see cref="TextRange"/> instances identifying specific ranges of the <paramref name="snapshot"/> to export.</param>
    /// <returns>The exported content.</returns>
    public override string Export(ITextSnapshot snapshot, System.Collections.Generic.ICollection<TextRange> textRanges)
    {
      // Build the header
      const string header =
        "Version:1.0\r\n" +
        "StartHTML:<<<<<<<1\r\n" +
        "EndHTML:<<<<<<<2\r\n" +
        "StartFragment:<<<<<<<3\r\n" +
        "EndFragment:<<<<<<<4\r\n" +
        "StartSelection:<<<<<<<3\r\n" +
        "EndSelection:<<<<<<<3\r\n";

      // Generate the untagged content
      const string untaggedContentStart = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\r\n<HTML><HEAD><TITLE>" + "SyntaxEditor Code Snippet" + "</TITLE></HEAD><BODY><!--StartFragment-->";
      const string untaggedContentEnd = "<!--EndFragment--></BODY></HTML>";

      // Generate code using class information
      var content = string.Format(CultureInfo.InvariantCulture, @"<pre>" + "{0}</pre>", base.Export(snapshot, textRanges));

      // Create the output
      int startHTML, startFragment, endFragment, endHTML;
      // When no ranges are given, base.Export returns null, which Format writes as nothing, so an
      // empty pre element is still produced.
      var result = new StringBuilder();
      result.Append(header);
      startHTML = result.Length;

      result.Append(untaggedContentStart);
      startFragment = result.Length;

      result.Append(content);
      endFragment = startFragment + Encoding.UTF8.GetByteCount(result.ToString(startFragment, result.Length - startFragment));

      result.Append(untaggedContentEnd);
      endHTML = endFragment + Encoding.UTF8.GetByteCount(untaggedContentEnd);

      // Plugin offsets
      result.Replace("<<<<<<<1", string.Format(CultureInfo.InvariantCulture, "{0:D8}", startHTML));
      // Each placeholder is exactly eight characters and is replaced by an eight-digit number, so
      // the header length and every recorded offset stay unchanged. An offset of 123 becomes
      // 00000123.
      result.Replace("<<<<<<<2", string.Format(CultureInfo.InvariantCulture, "{0:D8}", endHTML));
      // Placeholder 3 also fills StartSelection and EndSelection, so both point at the fragment
      // start.
      result.Replace("<<<<<<<3", string.Format(CultureInfo.InvariantCulture, "{0:D8}", startFragment));
      result.Replace("<<<<<<<4", string.Format(CultureInfo.InvariantCulture, "{0:D8}", endFragment));

      return result.ToString();
    }
  }
}
