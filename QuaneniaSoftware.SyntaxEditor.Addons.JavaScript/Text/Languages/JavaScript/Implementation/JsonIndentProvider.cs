using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Text.RegularExpressions;
using QuaneniaSoftware.Text.Utility;
using System;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {

  /// <summary>
  /// Represents an <see cref="IIndentProvider"/> for JSON.
  /// </summary>
  public class JsonIndentProvider : DelimiterIndentProvider {

    /// <summary>
    /// Initializes a new instance of the class.
    /// </summary>
    public JsonIndentProvider() {
      // Square braces are opted in so that typing "[" or "]" on its own line re-indents it the
      // same way curly braces do.
      this.CanAutoIndentSquareBraces = true;
      this.CloseCurlyBraceTokenId = JavaScriptTokenId.CloseCurlyBrace;
      this.CloseSquareBraceTokenId = JavaScriptTokenId.CloseSquareBrace;
      this.OpenCurlyBraceTokenId = JavaScriptTokenId.OpenCurlyBrace;
      this.OpenSquareBraceTokenId = JavaScriptTokenId.OpenSquareBrace;
    }

    /// <summary>
    /// Automatically indents the position for the completed statement.
    /// </summary>
    /// <param name="editor">The editor.</param>
    /// <param name="snapshotOffset">The snapshot offset of the inserted line break.</param>
    /// <param name="predicate">A delegate which determines if the indent should occur based on the previous content.</param>
    private void AutoIndent(SyntaxEditor editor, TextSnapshotOffset snapshotOffset, Func<string, bool> predicate) {
      // Validate
      if (editor == null)
        throw new ArgumentNullException("editor");
      // A deleted offset or offset 0 leaves no typed character on the line, so nothing is
      // re-indented.
      if (!snapshotOffset.IsDeleted && snapshotOffset.Offset > 0) {
        ITextSnapshotLine snapshotLine = snapshotOffset.Snapshot.Lines[snapshotOffset.Position.Line];
        int lineTextStart = snapshotLine.FirstNonWhitespaceCharacterOffset;

        // Check predicate
        if (predicate != null) {
          // Only the text from the line start up to the insertion point is tested, trimmed of
          // leading whitespace, so a lone "}" typed after indentation still equals the predicate's
          // "}".
          string prevText = snapshotOffset.Snapshot.GetSubstring(new TextRange(snapshotLine.StartOffset, snapshotOffset.Offset)).TrimStart();
          if (!predicate(prevText))
            return;
        }

        // Apply indenting
        int lineIndentAmount = snapshotLine.IndentAmount;
        // The indent is computed from the first non-whitespace character, so a closing brace typed
        // at the line start is found as the current token.
        int newIndentAmount = this.GetIndentAmount(new TextSnapshotOffset(snapshotOffset.Snapshot, lineTextStart), lineIndentAmount);
        // When the indent is already correct no change is applied, which keeps an empty
        // auto-indent change out of the undo history.
        if (lineIndentAmount != newIndentAmount) {
          string newIndentText = StringHelper.GetIndentText(editor.Document.AutoConvertTabsToSpaces, editor.Document.TabSize, newIndentAmount);

          // The change is tagged as AutoIndent and keeps the selection, so the caret stays after
          // the typed brace once the leading whitespace is replaced.
          ITextChange textChange = snapshotOffset.Snapshot.CreateTextChange(TextChangeTypes.AutoIndent, new TextChangeOptions { RetainSelection = true });
          textChange.ReplaceText(new TextRange(snapshotLine.StartOffset, lineTextStart), newIndentText);
          textChange.Apply();
        }
      }
    }

    /// <summary>
    /// Returns the indent amount for the specified line based on its code structure.
    /// </summary>
    /// <param name="snapshotOffset">The snapshot position of the first non-whitespace character of the line.</param>
    /// <param name="defaultAmount">The default amount if an indent amount could not be calculated.</param>
    /// <returns>
    /// The indent amount for the specified offset.
    /// </returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    public override int GetIndentAmount(TextSnapshotOffset snapshotOffset, int defaultAmount) {
      if (snapshotOffset.IsDeleted)
        return defaultAmount;
      ICodeDocument document = snapshotOffset.Snapshot.Document as ICodeDocument;
      if (document == null)
        return defaultAmount;

      ITextSnapshotReader reader = snapshotOffset.Snapshot.GetReader(snapshotOffset.Offset);
      if (reader == null)
        return defaultAmount;
      // The token is captured before moving to its start, and the four flags below describe the
      // token at the line's first character.
      IToken token = reader.Token;
      if (!reader.IsAtTokenStart)
        reader.GoToCurrentTokenStart();
      // A line that begins with a closing brace gets no extra tab when the opener is found, which
      // lines it up with the opening line.
      bool followingClosingCurlyBrace = (token != null) && (token.Id == JavaScriptTokenId.CloseCurlyBrace);
      bool followingClosingSquareBrace = (token != null) && (token.Id == JavaScriptTokenId.CloseSquareBrace);
      bool precedingOpenCurlyBrace = (token != null) && (token.Id == JavaScriptTokenId.OpenCurlyBrace);
      bool precedingOpenSquareBrace = (token != null) && (token.Id == JavaScriptTokenId.OpenSquareBrace);

      // If preceding open brace, move to previous token so same logic can be used below
      if (precedingOpenCurlyBrace || precedingOpenSquareBrace) {
        // With no earlier token the caller's default is used; otherwise the search begins before
        // the brace so it does not return at once on itself.
        if (!reader.GoToPreviousToken() || reader.Token == null)
          return defaultAmount;
        token = reader.Token;
      }

      // Inspect code blocks
      int? previousNonEmptyLineIndex = null;
      while (token != null) {
        switch (token.Id) {
          case JavaScriptTokenId.OpenCurlyBrace:
            // Example: an opener on a line indented 4 with a tab size of 4 gives 8 for content and
            // 4 for a line starting with "}".
            return reader.SnapshotLine.IndentAmount + (followingClosingCurlyBrace ? 0 : document.TabSize);
          case JavaScriptTokenId.CloseCurlyBrace:
            // Use the indent of the line with the matching open curly brace
            reader.GoToPreviousMatchingTokenById(JavaScriptTokenId.CloseCurlyBrace, JavaScriptTokenId.OpenCurlyBrace);
            // A closed block before the line means the line is a sibling of that block, so it
            // takes the indent of the line holding the matching opener.
            return reader.SnapshotLine.IndentAmount;
          case JavaScriptTokenId.CloseParenthesis:
            // Skip over parenthesized content
            reader.GoToPreviousMatchingTokenById(JavaScriptTokenId.CloseParenthesis, JavaScriptTokenId.OpenParenthesis);
            // Parenthesized content is skipped so braces inside it do not decide the indent; the
            // loop then continues from the open parenthesis.
            break;
          case JavaScriptTokenId.OpenSquareBrace:
            return reader.SnapshotLine.IndentAmount + (followingClosingSquareBrace ? 0 : document.TabSize);
          case JavaScriptTokenId.CloseSquareBrace:
            // Use the indent of the line with the matching open square brace
            reader.GoToPreviousMatchingTokenById(JavaScriptTokenId.CloseSquareBrace, JavaScriptTokenId.OpenSquareBrace);
            return reader.SnapshotLine.IndentAmount;
          default:
            // Remembers the line of the nearest ordinary token; the last such value before the
            // loop ends is the fallback indent.
            previousNonEmptyLineIndex = reader.SnapshotLine.Index;
            break;
        }

        // Move to previous token
        if (!reader.GoToPreviousToken()) {
          // If at snapshot start, set first line index if not already set
          if (reader.IsAtSnapshotStart) {
            // Reaching the snapshot start without an enclosing brace falls back to the first
            // line's indent.
            previousNonEmptyLineIndex = 0;
          }

          break;
        }

        token = reader.Token;
      }

      // If no previous line found, return the original default
      if (!previousNonEmptyLineIndex.HasValue)
        return defaultAmount;

      // Report the previous line's indent as a default
      // This is intended to handle the string continuation case
      return reader.Snapshot.Lines[previousNonEmptyLineIndex.Value].IndentAmount;
    }

    /// <summary>
    /// Gets the <see cref="IndentMode"/> for the provider.
    /// </summary>
    public override IndentMode Mode {
      get {
        // Smart mode makes the editor call GetIndentAmount for new lines, not just copy the
        // previous indent.
        return IndentMode.Smart;
      }
    }

    /// <summary>
    /// Called when changes are made to the document text.
    /// </summary>
    /// <param name="editor">The <see cref="SyntaxEditor"/> that made the changes.</param>
    /// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that contains the event data.</param>
    protected override void OnDocumentTextChanged(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor editor, QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorSnapshotChangedEventArgs e) {
      if ((editor != null) && !editor.Document.IsReadOnly && (e != null)) {
        string typedText = e.TypedText;
        switch (typedText) {
          case "{":
          case "}":
          case "[":
          case "]":
            // Only a single typed brace triggers this, and the predicate requires it to be the
            // only non-whitespace text before the caret on its line.
            this.AutoIndent(editor, new TextSnapshotOffset(e.NewSnapshot, e.TextChange.Operations[0].InsertionEndOffset), s => s == typedText);
            break;
        }
      }

      // The base handler runs after the brace check, so any work it does follows the re-indent.
      base.OnDocumentTextChanged(editor, e);
    }

    /// <summary>
    /// Called when changes are being made to the document text.
    /// </summary>
    /// <param name="editor">The <see cref="SyntaxEditor"/> in which changes are being made.</param>
    /// <param name="e">An <see cref="EditorSnapshotChangingEventArgs"/> that contains the event data.</param>
    protected override void OnDocumentTextChanging(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.SyntaxEditor editor, QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditorSnapshotChangingEventArgs e) {
      base.OnDocumentTextChanging(editor, e);
    }
  }
}
