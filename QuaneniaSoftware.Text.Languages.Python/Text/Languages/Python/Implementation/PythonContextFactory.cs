using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation
{
  /// <summary>
  /// Creates <see cref="IPythonContext"/> instances.
  /// </summary>
  public class PythonContextFactory {

    /// <summary>
    /// Moves the reader back over the primary expression that ends at its offset (names joined by dots, calls and
    /// subscripts) and returns the offset where it starts; the offset itself when none ends there.
    /// </summary>
    private static int GoToPrimaryExpressionStart(ITextSnapshotReader reader) {
      int startOffset = reader.Offset;
      // A name (or a bracketed group) may end the expression; a name continues it only after a dot
      bool isNameAllowed = true;
      while (true) {
        IToken token = reader.PeekTokenReverse();
        if (token == null)
          break;

        if ((isNameAllowed) && ((token.Id == PythonTokenId.Identifier) || (token.Id == PythonTokenId.SystemIdentifier))) {
          reader.ReadTokenReverse();
          isNameAllowed = false;
        }
        else if ((token.Id == PythonTokenId.CloseParenthesis) || (token.Id == PythonTokenId.CloseSquareBrace)) {
          reader.ReadTokenReverse();
          if (!reader.GoToPreviousMatchingTokenById(token.Id, (token.Id == PythonTokenId.CloseParenthesis ? PythonTokenId.OpenParenthesis : PythonTokenId.OpenSquareBrace)))
            break;
          isNameAllowed = true;
        }
        else if ((!isNameAllowed) && (token.Id == PythonTokenId.Dot)) {
          reader.ReadTokenReverse();
          isNameAllowed = true;
          continue;
        }
        else
          break;

        startOffset = reader.Offset;
      }

      reader.Offset = startOffset;
      return startOffset;
    }

    /// <summary>
    /// Returns the location of the offset: a comment, a string, the names of an import statement, or the name that a
    /// <c>def</c> or <c>class</c> binds; <see langword="null"/> elsewhere in code.
    /// </summary>
    private static IPythonContextLocation GetLocation(ITextSnapshotReader reader, IToken token) {
      if (token != null) {
        if (PythonTokenId.IsCommentClassificationType(token.Id))
          return PythonContextLocations.Comment;
        if (PythonTokenId.IsStringClassificationType(token.Id))
          return PythonContextLocations.LiteralString;
      }

      // The token before the name being typed
      if ((token != null) && ((token.Id == PythonTokenId.Identifier) || (token.Id == PythonTokenId.SystemIdentifier)))
        reader.Offset = token.StartOffset;
      if (!reader.GoToPreviousToken(t => (t.Id != PythonTokenId.Whitespace)))
        return null;
      if ((reader.Token.Id == PythonTokenId.KeywordDef) || (reader.Token.Id == PythonTokenId.KeywordClass))
        return PythonContextLocations.BoundName;

      // The import statement on the line, if any: "import a", "from a", "from a import b"
      bool isAfterImport = false;
      bool isAfterFrom = false;
      for (IToken previousToken = reader.Token; (previousToken != null) && (previousToken.Id != PythonTokenId.LineTerminator); previousToken = (reader.GoToPreviousToken() ? reader.Token : null)) {
        isAfterImport |= (previousToken.Id == PythonTokenId.KeywordImport);
        isAfterFrom |= (previousToken.Id == PythonTokenId.KeywordFrom);
      }
      if (isAfterImport)
        return (isAfterFrom ? PythonContextLocations.FromImportIdentifier : PythonContextLocations.ImportName);
      if (isAfterFrom)
        return PythonContextLocations.FromImportName;
      return null;
    }

    /// <summary>
    /// Adds the specified amount to the offsets of a node and its descendants.
    /// </summary>
    private static void TranslateOffsets(IAstNode node, int delta) {
      if (node.StartOffset.HasValue)
        node.StartOffset = node.StartOffset.Value + delta;
      if (node.EndOffset.HasValue)
        node.EndOffset = node.EndOffset.Value + delta;
      foreach (IAstNode childNode in node.Children) {
        if (childNode != null)
          TranslateOffsets(childNode, delta);
      }
    }

    /// <summary>
    /// Creates an <see cref="IPythonContext"/> at the specified position in the <see cref="ITextSnapshot"/>.
    /// </summary>
    /// <param name="snapshotOffset">A <see cref="TextSnapshotOffset"/> in the <see cref="ITextSnapshot"/> to create the context from.</param>
    /// <param name="kind">The kind of context: the expression ending at the offset (<see cref="PythonContextKind.Self"/>),
    /// the members or names offered at the offset (<see cref="PythonContextKind.SelfAndSiblings"/>), or the call whose
    /// argument list holds the offset (<see cref="PythonContextKind.ContainingInvocation"/>).</param>
    /// <returns>An <see cref="IPythonContext"/> for the specified position; <see langword="null"/> outside a code document.</returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    public IPythonContext CreateContext(TextSnapshotOffset snapshotOffset, PythonContextKind kind) {
      // Only code documents carry parse data and a language
      ICodeDocument document = snapshotOffset.Snapshot.Document as ICodeDocument;
      if ((document == null) || (document.Language == null))
        return null;

      IProject project = document.Language.GetProject();
      PythonContext context = new PythonContext((project != null ? project.Version : PythonVersion.Version3), snapshotOffset, kind);
      context.Project = project;

      // The closest containing node, found in the snapshot that was parsed; without parse data the place is unknown
      IPythonParseData parseData = document.ParseData as IPythonParseData;
      if ((parseData == null) || (parseData.Ast == null))
        context.Location = PythonContextLocations.Unknown;
      else {
        int parseOffset = (parseData.Snapshot != null ? snapshotOffset.TranslateTo(parseData.Snapshot).Offset : snapshotOffset.Offset);
        context.ContainingAstNode = (parseData.Ast.FindDescendantNode(parseOffset) ?? parseData.Ast);
      }

      // The token that the offset is in or follows
      ITextSnapshotReader reader = snapshotOffset.Snapshot.GetReader(snapshotOffset.Offset);
      IToken token = reader.PeekTokenReverse();
      if (context.Location == null)
        context.Location = GetLocation(reader, token);
      bool isAtName = ((token != null) && ((token.Id == PythonTokenId.Identifier) || (token.Id == PythonTokenId.SystemIdentifier)));
      if (isAtName)
        context.InitializationSnapshotRange = new TextSnapshotRange(snapshotOffset.Snapshot, token.StartOffset, token.EndOffset);
      else
        context.InitializationSnapshotRange = new TextSnapshotRange(snapshotOffset);

      // The end of the target expression: the name at the offset itself, the expression before the dot that the
      // offered members follow, or the expression before the parenthesis of the containing call
      int? targetEndOffset = null;
      switch (kind) {
        case PythonContextKind.Self:
          reader.Offset = (isAtName ? token.EndOffset : snapshotOffset.Offset);
          targetEndOffset = reader.Offset;
          break;
        case PythonContextKind.SelfAndSiblings:
          reader.Offset = (isAtName ? token.StartOffset : snapshotOffset.Offset);
          IToken previousToken = reader.ReadTokenReverse();
          if ((previousToken != null) && (previousToken.Id == PythonTokenId.Dot))
            targetEndOffset = reader.Offset;
          break;
        case PythonContextKind.ContainingInvocation:
          reader.Offset = snapshotOffset.Offset;
          int depth = 0;
          int argumentIndex = 0;
          while ((targetEndOffset == null) && (reader.GoToPreviousToken())) {
            switch (reader.Token.Id) {
              case PythonTokenId.CloseParenthesis:
              case PythonTokenId.CloseSquareBrace:
              case PythonTokenId.CloseCurlyBrace:
                depth++;
                break;
              case PythonTokenId.OpenSquareBrace:
              case PythonTokenId.OpenCurlyBrace:
                if (depth-- == 0)
                  return context;
                break;
              case PythonTokenId.OpenParenthesis:
                if (depth-- == 0) {
                  context.ArgumentIndex = argumentIndex;
                  context.ArgumentListSnapshotOffset = new TextSnapshotOffset(snapshotOffset.Snapshot, reader.Offset);
                  targetEndOffset = reader.Offset;
                }
                break;
              case PythonTokenId.Comma:
                if (depth == 0)
                  argumentIndex++;
                break;
            }
          }
          break;
      }

      if (targetEndOffset.HasValue) {
        int targetStartOffset = GoToPrimaryExpressionStart(reader);
        if (targetStartOffset < targetEndOffset.Value) {
          // The expression is parsed on its own, its offsets moved to where it is in the snapshot
          IPythonParseData expressionParseData = PythonParser.ParseExpression(context.Version, snapshotOffset.Snapshot.GetSubstring(targetStartOffset, targetEndOffset.Value - targetStartOffset));
          Expression targetExpression = (expressionParseData != null ? expressionParseData.Ast as Expression : null);
          if (targetExpression != null) {
            TranslateOffsets(targetExpression, targetStartOffset);
            context.TargetExpression = targetExpression;
            context.TargetSnapshotOffset = new TextSnapshotOffset(snapshotOffset.Snapshot, targetStartOffset);
          }
        }
      }

      return context;
    }

  }
}
