namespace QuaneniaSoftware.Text.Exporters.Implementation
{
  using QuaneniaSoftware.Text.Tagging;
  using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;
  using System.Text;
  using Windows.UI;
  using Windows.UI.Xaml.Media;

  /// <summary>
  /// Represents a <see cref="ITextExporter"/> that exports RTF.
  /// </summary>
  internal class RtfTextExporter : TextExporterBase, IRtfTextExporter
  {
    /// <summary>
    /// Appends text to a string being created.
    /// </summary>
    /// <param name="result">A <see cref="StringBuilder"/> with a partial result.</param>
    /// <param name="text">The text to append.</param>
    private static void AppendText(StringBuilder result, string text)
    {
      foreach (char c in text)
      {
        switch (c)
        {
          case '\n':
            result.Append(@"\par" + "\r\n");
            break;
          case '\r':
            break;
          // Backslash and braces are RTF syntax, so they are escaped.
          case '\\':
            result.Append(@"\\");
            break;
          case '{':
            result.Append(@"\{");
            break;
          case '}':
            result.Append(@"\}");
            break;
          default:
            if (c >= 128)
            {
              result.Append(@"\u");
              result.Append(((int)c).ToString(CultureInfo.InvariantCulture));
              result.Append(" ");
            }
            else
            {
              result.Append(c);
            }
            break;
        }
      }
    }

    /// <summary>
    /// Changes the current highlighting classification.
    /// </summary>
    /// <param name="result">A <see cref="StringBuilder"/> with a partial result.</param>
    /// <param name="registry">The <see cref="IHighlightingStyleRegistry"/> to lookup highlights in.</param>
    /// <param name="currentHighlightingStyle">The current <see cref="IHighlightingStyle"/>.</param>
    /// <param name="tag">The new <see cref="IClassificationTag"/>.</param>
    /// <param name="colors">A running list of used <see cref="Color"/> structures.</param>
    /// <returns>The <see cref="IHighlightingStyle"/> for <paramref name="tag"/>.</returns>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    private static IHighlightingStyle ChangeClassification(StringBuilder result, IHighlightingStyleRegistry registry, IHighlightingStyle currentHighlightingStyle, IClassificationTag tag, List<Color> colors)
    {
      IClassificationType newClassificationType = (tag != null ? tag.ClassificationType : null);
      var newHighlightingStyle = (newClassificationType != null ? registry.GetHighlightingStyle(tag, newClassificationType) : null);

      // Same-instance styles leave the current formatting in effect and write nothing.
      if (currentHighlightingStyle != newHighlightingStyle)
      {
        // Close the existing style
        if ((currentHighlightingStyle != null) && (!currentHighlightingStyle.HasDefaultFormatting))
        {
          // Closing undoes only what opening set: shading when a visible solid background was
          // applied, bold and italic only when true. The foreground always returns to \cf1, which
          // is black.
          var solidColorBrush = currentHighlightingStyle.Background as SolidColorBrush;
          if (solidColorBrush != null)
          {
            if (solidColorBrush.Color.A > 0)
              result.Append(@"\chshdng0\chcbpat0\cb0");
          }
          if ((currentHighlightingStyle.Bold == true) && currentHighlightingStyle.Bold.HasValue)
            result.Append(@"\b0");
          if ((currentHighlightingStyle.Italic == true) && currentHighlightingStyle.Italic.HasValue)
            result.Append(@"\i0");
          result.Append(@"\cf1");
          // The trailing space ends the last control word so the following text is not read as
          // part of it.
          result.Append(" ");
        }

        // Append open element for new style
        if ((newHighlightingStyle != null) && (!newHighlightingStyle.HasDefaultFormatting))
        {
          // A transparent or non-solid foreground falls back to black, so every opened style sets
          // an explicit color.
          Color foregroundColor;
          var solidColorBrush = newHighlightingStyle.Foreground as SolidColorBrush;
          if (solidColorBrush != null)
          {
            if (solidColorBrush.Color.A > 0)
              foregroundColor = solidColorBrush.Color;
            else
              foregroundColor = Colors.Black;
          }
          else foregroundColor = Colors.Black;
          // Color indexes are one more than the list position because the color table opens with
          // an empty entry at index 0. IndexOf compares all four channels, so colors differing
          // only in alpha get separate entries. With only black in the list, a first new color is
          // added and gets \cf2.
          int colorIndex = colors.IndexOf(foregroundColor) + 1;
          if (colorIndex == 0)
          {
            colors.Add(foregroundColor);
            colorIndex = colors.Count;
          }
          result.Append(@"\cf" + colorIndex);

          if (newHighlightingStyle.Background != null)
          {
            solidColorBrush = newHighlightingStyle.Background as SolidColorBrush;
            if (solidColorBrush != null)
            {
              if (solidColorBrush.Color.A > 0)
              {
                colorIndex = colors.IndexOf(solidColorBrush.Color) + 1;
                if (colorIndex == 0)
                {
                  colors.Add(solidColorBrush.Color);
                  colorIndex = colors.Count;
                }
                // The background is written both as a shading pattern and as \cb, using the same
                // table index.
                result.Append(@"\chshdng0\chcbpat" + colorIndex + @"\cb" + colorIndex);
              }
            }
          }
          if ((newHighlightingStyle.Bold == true) && newHighlightingStyle.Bold.HasValue)
            result.Append(@"\b");
          if ((newHighlightingStyle.Italic == true) && newHighlightingStyle.Italic.HasValue)
            result.Append(@"\i");
          result.Append(" ");
        }
      }

      return newHighlightingStyle;
    }

    /// <summary>
    /// Gets the data format supported by the exporter.
    /// </summary>
    /// <value>The data format supported by the exporter.</value>
    public override string DataFormat
    {
      get { return Windows.ApplicationModel.DataTransfer.StandardDataFormats.Rtf; }
    }

    /// <summary>
    /// Gets or sets the font family the exported text will use.
    /// </summary>
    /// <value>The font family the exported text will use.</value>
    public string FontFamily
    {
      // When null, neither the font table nor \f0 is written, and the reader's default font
      // applies.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the font size in points the exported text will use.
    /// </summary>
    /// <value>The font size in points.</value>
    public double FontSizeInPoints
    {
      // \fs takes half-points, and values of 0.1 or less leave it out. Math.Round rounds halves to
      // even: 10.5 gives 10 and \fs20, while 11.5 gives 12 and \fs24.
      get;
      set;
    }

    /// <summary>
    /// Exports the specified <see cref="ITextSnapshot"/> as formatted text.
    /// </summary>
    /// <param name="snapshot">The <see cref="ITextSnapshot"/> to export.</param>
    /// <param name="textRanges">A collection of <see cref="TextRange"/> instances identifying specific ranges of the <paramref name="snapshot"/> to export.</param>
    /// <returns>The exported content, or <c>null</c> if <paramref name="textRanges"/> is empty.</returns>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public override string Export(ITextSnapshot snapshot, ICollection<TextRange> textRanges)
    {
      if (snapshot == null)
        throw new ArgumentNullException("snapshot");
      if (textRanges == null)
        throw new ArgumentNullException("textRanges");
      if (textRanges.Count == 0)
        return null;

      var highlightingStyleRegistry = this.HighlightingStyleRegistry ?? AmbientHighlightingStyleRegistry.Instance;
      var result = new StringBuilder();
      // Black takes index 1 and is never removed, which the \cf1 reset in ChangeClassification
      // relies on.
      var colors = new List<Color>();
      colors.Add(Colors.Black);

      // Get a classification tagger if one is available
      var codeDocument = snapshot.Document as ICodeDocument;
      ITagger<ITokenTag> tagger = null;
      if (codeDocument != null)
        codeDocument.Properties.TryGetValue(typeof(ITagger<ITokenTag>), out tagger);
      var classificationTagger = tagger as ITagger<IClassificationTag>;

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
          IHighlightingStyle currentHighlightingStyle = null;
          foreach (var tag in classificationTags)
          {
            // Does the tag start after the start of the text range and not start beyond the end the text range?
            var tagSnapshotRange = tag.SnapshotRange;
            // Overlapping tags are written clipped to the range, as in the HTML exporter.
            if ((tagSnapshotRange.EndOffset > normalizedTextRange.StartOffset) &&
               (tagSnapshotRange.StartOffset < normalizedTextRange.EndOffset))
            {
              // Is the last boundary different than the tag start?  This would happen not to render the plain text prior to a tagged region.
              if (offset < tag.SnapshotRange.StartOffset)
              {
                // Change the classification to nothing
                currentHighlightingStyle = ChangeClassification(result, highlightingStyleRegistry, currentHighlightingStyle, null, colors);

                // Render plain text that comes before the tag
                AppendText(result, snapshot.GetSubstring(new TextRange(offset, tag.SnapshotRange.StartOffset)));
                offset = tag.SnapshotRange.StartOffset;
              }

              // Change the classification to the new tag
              currentHighlightingStyle = ChangeClassification(result, highlightingStyleRegistry, currentHighlightingStyle, tag.Tag, colors);

              // Render tagged text
              AppendText(result, snapshot.GetSubstring(new TextRange(offset, Math.Min(tag.SnapshotRange.EndOffset, normalizedTextRange.EndOffset))));

              // Update the last boundary
              offset = tag.SnapshotRange.EndOffset;
            }
          }

          // Transition back to no classification
          currentHighlightingStyle = ChangeClassification(result, highlightingStyleRegistry, currentHighlightingStyle, null, colors);

          // Append any remaining text
          if (offset < normalizedTextRange.LastOffset)
            AppendText(result, snapshot.GetSubstring(new TextRange(offset, normalizedTextRange.LastOffset)));
        }
        else
        {
          AppendText(result, snapshot.GetSubstring(normalizedTextRange));
        }
      }

      // Build the color table
      var colorTable = new StringBuilder();
      // The leading semicolon leaves entry 0 empty, so list position n maps to index n + 1.
      colorTable.Append("{\\colortbl;");
      foreach (var color in colors)
      {
        colorTable.AppendFormat(CultureInfo.InvariantCulture, @"\red{0}\green{1}\blue{2};", color.R, color.G, color.B);
      }
      colorTable.Append("}");

      // Wrap RTF, including the font table if desired
      var rtf = string.Format(CultureInfo.InvariantCulture, @"{0}{1}{2}" + "\r\n"
                    + @"{3}{4}\uc0 {5}{6}", @"{\rtf\ansi", (this.FontFamily != null ? @"{\fonttbl{\f0 " + this.FontFamily + ";}}" : string.Empty), colorTable,
                    (this.FontFamily != null ? @"\f0" : string.Empty),
                    (this.FontSizeInPoints > 0.1 ? @"\fs" + (Math.Round(this.FontSizeInPoints) * 2) : string.Empty), result, "}");

      // Normalize line terminators as desired
      switch (this.LineTerminator)
      {
        // AppendText never writes a bare \r or \n, so every line break in the output is \r\n and
        // the replacement reaches all of them.
        case LineTerminator.CarriageReturnNewline:
          return rtf;
        case LineTerminator.CarriageReturn:
          return rtf.Replace("\r\n", "\r");
        default:
          return rtf.Replace("\r\n", "\n");
      }
    }
  }
}
