    /*
     * Decides how far a VB line should be indented and re-indents it while the user types.
     * AutoIndent takes an offset, lets an optional predicate veto based on the typed text, asks
     * GetIndentAmount for the target amount and rewrites only the leading whitespace.
     * GetIndentAmount walks backwards over line terminators and hands each earlier line to
     * ParseLine, which uses the keyword sets here to find the line's first significant token and
     * whether it opens a block.
     */
    using QuaneniaSoftware.Text.Implementation;
    using QuaneniaSoftware.Text.Lexing;
    using QuaneniaSoftware.Text.Utility;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
    using System;
    using System.Diagnostics.CodeAnalysis;

    namespace QuaneniaSoftware.Text.Languages.VB.Implementation
    {
        partial class VBIndentProvider : IEditorDocumentTextChangeEventSink
        {
            /// <summary>
            /// Both sink members forward to the protected virtual handlers, so subclasses change
            /// behaviour by overriding those handlers.
            /// </summary>
            void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
            {
                this.OnDocumentTextChanged(editor, e);
            }

            void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
            {
                this.OnDocumentTextChanging(editor, e);
            }

            /// <summary>
            /// Re-indents the line holding snapshotOffset; a null predicate means the line is
            /// re-indented without any check on its text.
            /// </summary>
            private void AutoIndent(SyntaxEditor editor, TextSnapshotOffset snapshotOffset, Func<string, bool> predicate)
            {
                // Ensure that values are passed for all required arguments
                if (editor == null)
                    throw new ArgumentNullException("editor");

                // Offset 0 cannot follow a typed keyword, so nothing is done there.
                if ((!snapshotOffset.IsDeleted) && (snapshotOffset.Offset > 0))
                {
                    var snapshotLine = snapshotOffset.Snapshot.Lines[snapshotOffset.Position.Line];
                    var firstNonWhitespaceCharacterOffset = snapshotLine.FirstNonWhitespaceCharacterOffset;

                    // When the predicate is supplied a string, ensure it matches
                    if (predicate != null)
                    {
                        // The predicate sees the line text up to the offset with leading
                        // whitespace removed, e.g. "    End " becomes "End ", which
                        // OnDocumentTextChanged's predicate accepts.
                        var past = snapshotOffset.Snapshot.GetSubstring(new TextRange(snapshotLine.StartOffset, snapshotOffset.Offset)).TrimStart();
                        if (!predicate(past))
                            return;
                    }

                    var currentIndentAmount = snapshotLine.IndentAmount;
                    // The amount is computed at the first non-whitespace character so that
                    // GetIndentAmount reads the line's leading keyword when it checks for a block
                    // end.
                    var indentAmountNew = GetIndentAmount(new TextSnapshotOffset(snapshotOffset.Snapshot, firstNonWhitespaceCharacterOffset), currentIndentAmount);
                    // When the amount is already right, no text change is made and no AutoIndent
                    // entry is created.
                    if (currentIndentAmount != indentAmountNew)
                    {
                        var indentText = StringHelper.GetIndentText(editor.Document.AutoConvertTabsToSpaces, editor.Document.TabSize, indentAmountNew);
                        // RetainSelection keeps the caret where the user left it, even though the
                        // text before it changes length.
                        var textChange = snapshotOffset.Snapshot.CreateTextChange(TextChangeTypes.AutoIndent, new TextChangeOptions()
                        {
                            RetainSelection = true
                        });
                        // Only the leading whitespace is replaced; the text from the first
                        // non-whitespace character onward is kept.
                        textChange.ReplaceText(new TextRange(snapshotLine.StartOffset, firstNonWhitespaceCharacterOffset), indentText);
                        textChange.Apply();
                    }
                }
            }

            /// <summary>
            /// Keywords that move their own line out by one tab size in GetIndentAmount.
            /// </summary>
            private static bool IsBlockEnd(int tokenId)
            {
                switch (tokenId)
                {
                    case VBTokenId.Case:
                    case VBTokenId.Catch:
                    case VBTokenId.Else:
                    case VBTokenId.ElseIf:
                    case VBTokenId.End:
                    case VBTokenId.Finally:
                    case VBTokenId.Loop:
                    case VBTokenId.Next:
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Keywords that, when they are the first significant token of a line, indent the lines
            /// after it by one tab size.
            /// </summary>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            private static bool IsBlockStart(int tokenId)
            {
                switch (tokenId)
                {
                    case VBTokenId.AddHandler:
                    // Case, Catch, Else, ElseIf and Finally are also block ends: they dedent their
                    // own line and indent the next one. Example with tab size 4: if "If x Then"
                    // sits at 4, a following "Else" gets 4 + 4 - 4 = 4.
                    case VBTokenId.Case:
                    case VBTokenId.Catch:
                    case VBTokenId.Class:
                    case VBTokenId.Do:
                    case VBTokenId.Else:
                    case VBTokenId.ElseIf:
                    case VBTokenId.Enum:
                    case VBTokenId.Event:
                    case VBTokenId.For:
                    case VBTokenId.Function:
                    case VBTokenId.Get:
                    case VBTokenId.If:
                    case VBTokenId.Finally:
                    case VBTokenId.Interface:
                    case VBTokenId.Module:
                    case VBTokenId.Namespace:
                    case VBTokenId.Operator:
                    case VBTokenId.Property:
                    case VBTokenId.RaiseEvent:
                    case VBTokenId.RemoveHandler:
                    case VBTokenId.Select:
                    case VBTokenId.Set:
                    case VBTokenId.Structure:
                    case VBTokenId.Sub:
                    case VBTokenId.SyncLock:
                    case VBTokenId.Try:
                    case VBTokenId.While:
                    case VBTokenId.With:
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Modifiers that ParseLine skips, so in "Public Shared Sub" the Sub keyword decides
            /// whether an indent follows.
            /// </summary>
            private static bool IsModifier(int tokenId)
            {
                switch (tokenId)
                {
                    case VBTokenId.Shadows:
                    case VBTokenId.Static:
                    case VBTokenId.NotOverridable:
                    case VBTokenId.MustInherit:
                    case VBTokenId.ReadOnly:
                    case VBTokenId.WriteOnly:
                    case VBTokenId.Shared:
                    case VBTokenId.WithEvents:
                    case VBTokenId.MustOverride:
                    case VBTokenId.NotInheritable:
                    case VBTokenId.Partial:
                    case VBTokenId.Default:
                    case VBTokenId.Dim:
                    case VBTokenId.Friend:
                    case VBTokenId.Narrowing:
                    case VBTokenId.Overloads:
                    case VBTokenId.Overridable:
                    case VBTokenId.Overrides:
                    case VBTokenId.Private:
                    case VBTokenId.Protected:
                    case VBTokenId.Public:
                    case VBTokenId.Widening:
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Scans from the reader up to terminatorOffset and returns true at the first token
            /// that is not whitespace, invalid or a modifier. significantOffset is that token's
            /// offset, and indentAfter is true only if that token is a block-start keyword.
            /// </summary>
            private static bool ParseLine(ITextSnapshotReader reader, int terminatorOffset, out int significantOffset, out bool indentAfter)
            {
                significantOffset = reader.Offset;
                indentAfter = false;

                // Unless the reader is at the snapshot start, the token it is on (the terminator
                // GetIndentAmount stopped at) is stepped over first.
                if (!reader.IsAtSnapshotStart)
                    reader.ReadToken();

                while (reader.Offset < terminatorOffset)
                {
                    // Get the next token
                    var token = reader.Token;
                    if (token == null)
                        break;

                    switch (token.Id)
                    {
                        case VBTokenId.Whitespace:
                        case VBTokenId.Invalid:
                            reader.ReadToken();
                            continue;
                    }

                    // A non-keyword first token, such as an identifier, leaves indentAfter false.
                    if (VBTokenId.IsKeywordClassificationType(token.Id))
                    {
                        // Skip over modifiers
                        if (IsModifier(token.Id))
                        {
                            reader.ReadToken();
                            continue;
                        }
                        indentAfter = IsBlockStart(token.Id);
                    }

                    // We found the first significant token
                    significantOffset = reader.Offset;
                    return true;
                }
                // A line with only whitespace, invalid tokens or modifiers returns false, so
                // GetIndentAmount keeps looking at earlier lines.
                return false;
            }
        }
    }
