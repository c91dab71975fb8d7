using System;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

  /// <summary>
  /// Provides a base implementation for a text formatter.
  /// </summary>
  public abstract class DotNetTextFormatterBase : ITextFormatter {

    /// <summary>
    /// Formats the specified snapshot range.
    /// </summary>
    /// <param name="snapshotRange">The snapshot range to format.</param>
    public abstract void Format(TextSnapshotRange snapshotRange);

    internal static void EnsureDocumentEndsWithEmptyLine(FormatData data, int? firstWhitespaceOffset) {
      // Remove the trailing whitespace, if any
      if (firstWhitespaceOffset != null)
        data.Change.DeleteText(new TextRange(firstWhitespaceOffset.Value, data.Reader.Offset));

      // Check whether the document ends with a newline character
      var snapshot = data.RequestedSnapshotRange.Snapshot;
      // Only when the whole nonempty document was requested; the length check keeps the
      // last-character lookup from indexing an empty snapshot. The check reads the snapshot before
      // the pending deletion, so the newline is inserted at the original end offset.
      if ((data.RequestedSnapshotRange.Length > 0) && (snapshot.SnapshotRange == data.RequestedSnapshotRange) && (snapshot[snapshot.Length - 1] != '\n'))
        data.Change.InsertText(data.RequestedSnapshotRange.EndOffset, "\n");
    }

    internal static IAstNode GetContainingAstNode(ITextSnapshotReader reader) {
      var document = reader.Snapshot.Document as ICodeDocument;
      if (document != null) {
        var parseData = document.ParseData as IDotNetParseData;
        if ((parseData != null) && (parseData.Ast != null)) {
          // The AST may come from an older snapshot of this document, so the offset is mapped onto
          // that snapshot before the node lookup.
          var translatedSnapshotOffset = TranslateToParseDataSnapshot(parseData, new TextSnapshotOffset(reader.Snapshot, reader.Offset));
          // Falls back to the root when no descendant contains the offset.
          return parseData.Ast.FindDescendantNode(translatedSnapshotOffset) ?? parseData.Ast;
        }
      }
      return null;
    }

    internal static void NormalizeLeadingWhitespace(ITextChange change, bool requiresLeadingWhitespaceAdjustment, TextRange textRange, int indentLevel) {
      var tabSize = change.Snapshot.Document.TabSize;

      // Calculate the expected indent text
      var indentAmount = indentLevel * tabSize;
      // The line keeps its current indent width, but it is re-rendered below so tabs and spaces
      // follow AutoConvertTabsToSpaces.
      if (!requiresLeadingWhitespaceAdjustment)
        indentAmount = StringHelper.GetIndentAmount(change.Snapshot.GetSubstring(textRange), tabSize);
      var indentText = StringHelper.GetIndentText(change.Snapshot.Document.AutoConvertTabsToSpaces, tabSize, indentAmount);

      // Replace the text if needed
      ReplaceIfDifferent(change, textRange, indentText);
    }

    internal static void ReplaceIfDifferent(ITextChange change, TextRange textRange, string text) {
      if ((textRange.Length == 0) && (String.IsNullOrEmpty(text)))
        return;
      // Lines that already match add no edit to the change.
      if (change.Snapshot.GetSubstring(textRange) != text)
        change.ReplaceText(textRange, text);
    }

    private static TextSnapshotOffset TranslateToParseDataSnapshot(IDotNetParseData parseData, TextSnapshotOffset snapshotOffset) {
      TextSnapshotOffset result = snapshotOffset;

      // Translate to the parse data's snapshot if another in the same document
      if ((parseData != null) && (parseData.Snapshot != null) && (result.Snapshot.Document == parseData.Snapshot.Document))
        result = result.TranslateTo(parseData.Snapshot);

      return result;
    }

    /// <summary>
    /// Represents the data needed during formatting.
    /// </summary>
    internal abstract class FormatData {
      /// <summary>
      /// Initializes a new instance of the <see cref="FormatData"/> class.
      /// </summary>
      protected FormatData(TextSnapshotRange snapshotRange) {
        this.RequestedSnapshotRange = snapshotRange;

        var snapshot = snapshotRange.Snapshot;
        // These early returns leave Reader or Change null and TabSize at 0.
        if (snapshot == null)
          return;

        this.Reader = snapshot.GetReader(snapshotRange.StartOffset);

        var document = snapshot.Document as ICodeDocument;
        if (document == null)
          return;

        this.TabSize = document.TabSize;
        this.Change = document.CreateTextChange(TextChangeTypes.AutoFormat, new TextChangeOptions { OffsetDelta = TextChangeOffsetDelta.SequentialOnly, RetainSelection = true });
        this.IndentLevel = 0;

        // A range starting at offset 0 always keeps indent level 0.
        if (snapshotRange.StartOffset > 0) {
          var indentProvider = document.Language.GetIndentProvider();
          if (indentProvider != null)
            this.IndentLevel = indentProvider.GetIndentAmount(new TextSnapshotOffset(snapshotRange.Snapshot, snapshotRange.StartOffset), 0) / Math.Max(1, this.TabSize);
        }
      }

      /// <summary>
      /// Gets the formatting change.
      /// </summary>
      /// <value>
      /// The formatting change.
      /// </value>
      public ITextChange Change { get; private set; }

      /// <summary>
      /// Gets or sets the indent level.
      /// </summary>
      /// <value>
      /// The indent level.
      /// </value>
      public int IndentLevel { get; set; }

      /// <summary>
      /// Gets the next reader.
      /// </summary>
      /// <value>
      /// The next reader.
      /// </value>
      public ITextSnapshotReader Reader { get; private set; }

      /// <summary>
      /// Gets the requested snapshot range.
      /// </summary>
      /// <value>
      /// The requested snapshot range.
      /// </value>
      public TextSnapshotRange RequestedSnapshotRange { get; private set; }

      /// <summary>
      /// Gets the tab size.
      /// </summary>
      /// <value>
      /// The tab size.
      /// </value>
      public int TabSize { get; private set; }
    }
  }
}
