namespace QuaneniaSoftware.Text.Exporters.Implementation
{
  using QuaneniaSoftware.Text;
  using QuaneniaSoftware.Text.Tagging;
  using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
  using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;
  using System.Text;
  using Windows.UI.Xaml.Media;

  /// <summary>
  /// Provides a base class for <see cref="ITextExporter"/> implementations that generate HTML output.
  /// </summary>
  internal abstract class HtmlTextExporterBase : TextExporterBase, IHtmlTextExporter
  {
    /// <summary>
    /// Gets whether the exported content is a fragment (not an entire document).
    /// </summary>
    /// <value>
    /// <c>true</c> if the exported content is a fragment (not an entire document); otherwise, <c>false</c>.
    /// </value>
    protected abstract bool IsFragment
    {
      // False makes Export wrap the text in html, head, body and pre elements; true returns only
      // the escaped, styled text.
      get;
    }

    /// <summary>
    /// Gets whether CSS classes are used for styling.
    /// </summary>
    /// <value>
    /// <c>true</c> if CSS classes are used for styling; otherwise, <c>false</c>.
    /// </value>
    protected abstract bool UseCssClasses
    {
      // When true, styles go into a style block in the head and spans refer to them by class name;
      // when false, each span carries its own style attribute.
      get;
    }

    /// <summary>
    /// Adds CSS styles for a highlighting style to an element.
    /// </summary>
    /// <param name="result">A <see cref="StringBuilder"/> with a partial result.</param>
    /// <param name="highlightingStyle">The <see cref="IHighlightingStyle"/> to use.</param>
    private static void AppendCssForHighlightingStyle(StringBuilder result, IHighlightingStyle highlightingStyle)
    {
      // Only solid brushes produce CSS; other brush types are left out. A fully transparent color
      // (alpha 0) counts as unset, and any other alpha is dropped: ARGB 80 FF 00 00 is written as
      // #FF0000.
      var solidColorBrush = highlightingStyle.Background as SolidColorBrush;
      if (solidColorBrush != null)
      {
        if (solidColorBrush.Color.A > 0)
          result.AppendFormat(CultureInfo.InvariantCulture, "background-color: #{0:X2}{1:X2}{2:X2}; ", solidColorBrush.Color.R, solidColorBrush.Color.G, solidColorBrush.Color.B);
      }

      solidColorBrush = highlightingStyle.Foreground as SolidColorBrush;
      if (solidColorBrush != null)
      {
        if (solidColorBrush.Color.A > 0)
          result.AppendFormat(CultureInfo.InvariantCulture, "color: #{0:X2}{1:X2}{2:X2}; ", solidColorBrush.Color.R, solidColorBrush.Color.G, solidColorBrush.Color.B);
      }

      // Only an explicit true emits a declaration; null and false both leave the inherited weight
      // as it is.
      if ((highlightingStyle.Bold == true) && highlightingStyle.Bold.HasValue)
        result.Append("font-weight: bold; ");

      if ((highlightingStyle.Italic == true) && highlightingStyle.Italic.HasValue)
        result.Append("font-style: italic; ");
    }

    /// <summary>
    /// Appends text to a string being created.
    /// </summary>
    /// <param name="result">A <see cref="StringBuilder"/> with a partial result.</param>
    /// <param name="text">The text to append.</param>
    private static void AppendText(StringBuilder result, string text)
    {
      // Every piece of document text and the title goes through this escaping before it reaches
      // the output.
      result.Append(HtmlContentProvider.EscapeXml(text, false));
    }

    /// <summary>
    /// Changes the current highlighting classification.
    /// </summary>
    /// <param name="result">A <see cref="StringBuilder"/> with a partial result.</param>
    /// <param name="registry">The <see cref="IHighlightingStyleRegistry"/> to lookup highlights in.</param>
    /// <param name="currentHighlightingStyle">The current <see cref="IHighlightingStyle"/>.</param>
    /// <param name="tag">The new <see cref="IClassificationTag"/>.</param>
    /// <param name="classNames">A collection containing <see cref="IHighlightingStyle"/> keys and class names.</param>
    /// <returns>The <see cref="IHighlightingStyle"/> for <paramref name="tag"/>.</returns>
    private static IHighlightingStyle ChangeClassification(StringBuilder result, IHighlightingStyleRegistry registry, IHighlightingStyle currentHighlightingStyle, IClassificationTag tag, Dictionary<IHighlightingStyle, string[]> classNames)
    {
      // A null tag means plain text and maps to no style, which closes any open span.
      var newClassificationType = (tag != null ? tag.ClassificationType : null);
      var newHighlightingStyle = (newClassificationType != null ? registry.GetHighlightingStyle(tag, newClassificationType) : null);

      // Styles are compared by reference, so adjacent tags resolving to the same style instance
      // share one span. One span is open exactly when the current style is non-null and lacks
      // default formatting, which is the same test used to close it.
      if (currentHighlightingStyle != newHighlightingStyle)
      {
        // Close the existing element
        if ((currentHighlightingStyle != null) && (!currentHighlightingStyle.HasDefaultFormatting))
          result.Append("</span>");

        // Append open element for new style
        if ((newHighlightingStyle != null) && (!newHighlightingStyle.HasDefaultFormatting))
        {
          // classNames is non-null only when UseCssClasses is true.
          if (classNames != null)
          {
            string className = EnsureStyle(classNames, newClassificationType.Key, newHighlightingStyle);
            // With no usable class name no span is written, so the style is reported as null;
            // otherwise the next change would close a span that was never opened.
            if (className != null)
              result.AppendFormat(CultureInfo.InvariantCulture, "<span class=\"{0}\">", className);
            else
              newHighlightingStyle = null;
          }
          else
          {
            result.Append("<span style=\"");
            AppendCssForHighlightingStyle(result, newHighlightingStyle);
            result.Append("\">");
          }
        }
      }

      // The caller must keep this as its current style, because the next call uses it to decide
      // whether to close a span.
      return newHighlightingStyle;
    }

    /// <summary>
    /// Ensures there is a CSS class for a highlighting style element.
    /// </summary>
    /// <param name="classNames">The class name cache.</param>
    /// <param name="classificationTypeKey">The classification type key to use as the class name.</param>
    /// <param name="highlightingStyle">The <see cref="IHighlightingStyle"/> being added.</param>
    /// <returns>The class name for the <paramref name="highlightingStyle"/>.</returns>
    private static string EnsureStyle(Dictionary<IHighlightingStyle, string[]> classNames, string classificationTypeKey, IHighlightingStyle highlightingStyle)
    {
      // A null or empty key yields no class, and the caller then writes this tag's text unstyled.
      if ((classificationTypeKey != null) && (classificationTypeKey.Length > 0))
      {
        // Initialize
        var styleClass = new StringBuilder();
        var styleClassEscaped = new StringBuilder();

        // Cycle through characters in the key, converting problematic characters to hex escape sequences
        for (var i = 0; i < classificationTypeKey.Length; i++)
        {
          char c = classificationTypeKey[i];
          // Only ASCII letters, digits and hyphens pass through unchanged. Every other character
          // is written two ways: as a six-digit CSS escape for the style block and as an HTML
          // character reference for the class attribute. A period (0x2E) becomes \00002e and
          // &#x002e;. A six-digit CSS escape needs no trailing space.
          if (((c >= 'A') && (c <= 'Z')) || ((c >= 'a') && (c <= 'z')) || ((c >= '0') && (c <= '9')) || (c == '-'))
          {
            styleClass.Append(c);
            styleClassEscaped.Append(c);
          }
          else
          {
            styleClass.Append(@"\" + ((int)c).ToString("x6", CultureInfo.InvariantCulture));
            styleClassEscaped.Append("&#x" + ((int)c).ToString("x4", CultureInfo.InvariantCulture) + ";");
          }
        }

        // Cache class name and key
        classNames[highlightingStyle] = new string[] { styleClass.ToString(), styleClassEscaped.ToString() };

        // Return the escaped class for <span> tags
        return styleClassEscaped.ToString();
      }

      return null;
    }

    /// <summary>
    /// Exports the specified <see cref="ITextSnapshot"/> as formatted text.
    /// </summary>
    /// <param name="snapshot">The <see cref="ITextSnapshot"/> to export.</param>
    /// <param name="textRanges">A collection of <see cref="TextRange"/> instances identifying specific ranges of the <paramref name="snapshot"/> to export.</param>
    /// <returns>The exported content, or <c>null</c> if <paramref name="textRanges"/> is empty.</returns>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    public override string Export(ITextSnapshot snapshot, ICollection<TextRange> textRanges)
    {
      // Even full-page exporters return null here, with no html wrapper, when no ranges are given.
      if (snapshot == null)
        throw new ArgumentNullException("snapshot");
      if (textRanges == null)
        throw new ArgumentNullException("textRanges");
      if (textRanges.Count == 0)
        return null;

      // Without a registry set on the exporter, the shared ambient registry supplies the styles.
      var highlightingStyleRegistry = this.HighlightingStyleRegistry ?? AmbientHighlightingStyleRegistry.Instance;
      var result = new StringBuilder();

      // Get a classification tagger if one is available
      var codeDocument = snapshot.Document as ICodeDocument;
      // The tagger is stored under the token-tag type and is used only if it also yields
      // classification tags. Otherwise, and for documents that are not code documents, each range
      // is written as escaped plain text.
      ITagger<ITokenTag> tagger = null;
      if (codeDocument != null)
        codeDocument.Properties.TryGetValue(typeof(ITagger<ITokenTag>), out tagger);
      var classificationTagger = tagger as ITagger<IClassificationTag>;

      // Create a CSS class name mapping
      Dictionary<IHighlightingStyle, string[]> classNames = this.UseCssClasses ? new Dictionary<IHighlightingStyle, string[]>() : null;

      // Ranges are written in collection order. The separator test looks at output length, so
      // ranges that produce no output add no leading newline.
      foreach (var textRange in textRanges)
      {
        // Get the normalized text range
        var normalizedTextRange = textRange.NormalizedTextRange;

        // Add a new line between ranges
        if (result.Length > 0)
          AppendText(result, "\n");

        // Get any classification tags for the range
        IEnumerable<TagSnapshotRange<IClassificationTag>> classificationTags = null;
        if (classificationTagger != null)
          classificationTags = classificationTagger.GetTags(new NormalizedTextSnapshotRangeCollection(new TextSnapshotRange(snapshot, normalizedTextRange)), null);

        if (classificationTags != null)
        {
          // Iterate tags, issuing markup when the classification changes
          var offset = normalizedTextRange.StartOffset;
          // Style state starts fresh for each range, and each range ends with any open span
          // closed, so spans never cross the separator.
          IHighlightingStyle currentHighlightingStyle = null;
          foreach (var tag in classificationTags)
          {
            // Does the tag start after the start of the text range and not start beyond the end the text range?
            var tagSnapshotRange = tag.SnapshotRange;
            // Any tag overlapping the range is used. A tag starting before the range is written
            // from the range start, because offset begins there, and one running past the end is
            // cut at the range end.
            if ((tagSnapshotRange.EndOffset > normalizedTextRange.StartOffset) &&
               (tagSnapshotRange.StartOffset < normalizedTextRange.EndOffset))
            {
              // Is the last boundary different than the tag start?  This would happen not to render the plain text prior to a tagged region.
              if (offset < tag.SnapshotRange.StartOffset)
              {
                // Change the classification to nothing
                currentHighlightingStyle = ChangeClassification(result, highlightingStyleRegistry, currentHighlightingStyle, null, classNames);

                // Render plain text that comes before the tag
                AppendText(result, snapshot.GetSubstring(new TextRange(offset, tag.SnapshotRange.StartOffset)));
                offset = tag.SnapshotRange.StartOffset;
              }

              // Change the classification to the new tag
              currentHighlightingStyle = ChangeClassification(result, highlightingStyleRegistry, currentHighlightingStyle, tag.Tag, classNames);

              // Render tagged text
              AppendText(result, snapshot.GetSubstring(new TextRange(offset, Math.Min(tag.SnapshotRange.EndOffset, normalizedTextRange.EndOffset))));

              // Update the last boundary
              offset = tag.SnapshotRange.EndOffset;
            }
          }

          // Transition back to no classification
          currentHighlightingStyle = ChangeClassification(result, highlightingStyleRegistry, currentHighlightingStyle, null, classNames);

          // Append any remaining text
          if (offset < normalizedTextRange.LastOffset)
            AppendText(result, snapshot.GetSubstring(new TextRange(offset, normalizedTextRange.LastOffset)));
        }
        else
        {
          // Without classification tags no spans are written.
          AppendText(result, snapshot.GetSubstring(normalizedTextRange));
        }
      }

      // Are we formatting an entire document?
      if (!this.IsFragment)
      {
        // Build a head section
        var head = new StringBuilder();

        // Beginning
        head.Append(@"<html>" + "\r\n");
        head.Append(@"<head>" + "\r\n");

        // Title
        if (!string.IsNullOrEmpty(this.Title))
        {
          head.Append(@"<title>");
          AppendText(head, this.Title);
          head.Append(@"</title>" + "\r\n");
        }

        // Styles
        if (this.UseCssClasses)
        {
          // The head is built after the body because classNames fills while the body is generated;
          // the finished head is then inserted in front of it.
          head.Append(@"<style>" + "\r\n");
          foreach (var item in classNames)
          {
            // Append class and style
            var styleElement = ((KeyValuePair<IHighlightingStyle, string[]>)item);
            // The CSS-escaped name from index 0 is used here, while the span tags carry the
            // HTML-escaped form of the same name.
            head.Append("\t\t." + styleElement.Value[0] + " { ");
            AppendCssForHighlightingStyle(head, styleElement.Key);
            head.Append(@"}" + "\r\n");
          }
          head.Append(@"</style>" + "\r\n");
        }

        // End
        head.Append(@"</head>" + "\r\n");

        // Begin body
        head.Append(@"<body>" + "\r\n");

        // Begin code block
        head.Append("<pre>");
        head.Append("<!--\r\n\r\nCode highlighting produced by Example Vendor SyntaxEditor\r\nhttp://www.vendor.example/\r\n\r\n-->");

        // Prepend head information
        result.Insert(0, head.ToString());

        // End code block
        result.Append("</pre>\r\n");

        // End body
        result.Append("</body>\r\n");

        // End document
        result.Append("</html>\r\n");
      }

      // Normalize line terminators as desired
      switch (this.LineTerminator)
      {
        // Only \r\n pairs are rewritten. The markup lines use \r\n, while the range separator and
        // line breaks inside the document text pass through as they are.
        case LineTerminator.CarriageReturnNewline:
          return result.ToString();
        case LineTerminator.CarriageReturn:
          return result.ToString().Replace("\r\n", "\r");
        default:
          return result.ToString().Replace("\r\n", "\n");
      }
    }

    /// <summary>
    /// Gets or sets the title of document content.
    /// </summary>
    /// <value>The title of document content.</value>
    public string Title
    {
      // A null or empty title omits the title element; a set title is escaped like document text.
      get;
      set;
    }
  }
}
