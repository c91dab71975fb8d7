    using QuaneniaSoftware.Text.Implementation;
    using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
    using QuaneniaSoftware.Text.Lexing;
    using QuaneniaSoftware.Text.Utility;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    namespace QuaneniaSoftware.Text.Languages.VB.Implementation
    {
        /// <summary>
        /// Represents a completer that automatically inserts stub documentation comments and other related features in a VB source document.
        /// </summary>
        public class VBDocumentationCommentAutoCompleter : DocumentationCommentAutoCompleterBase, IEditorDocumentTextChangeEventSink
        {
            /// <summary>
            /// The sink methods only forward to the protected virtual handlers, so a subclass can
            /// override the behaviour without re-implementing the interface.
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
            /// Auto completes a closing tag for the currently open element.
            /// </summary>
            private void AutoCompleteEndTag(IEditorView view)
            {
                // Ensure that values are passed for all required arguments
                if (view == null)
                    throw new ArgumentNullException("view");

                // Get a reader at the current caret offset
                var reader = view.GetReader();
                if ((reader != null) && (reader.IsAtTokenStart))
                {
                    var initialOffset = reader.Offset;
                    Lexing.IToken token;
                    var lexicalStateId = VBLexicalStateId.DocumentationComment;

                    // Continue only if the caret follows the end of a tag within a documentation comment
                    token = reader.Token;
                    // The caret must be inside XML text of a documentation comment, directly after
                    // a ">". Stepping back over the ">" puts the reader on the element name.
                    if ((token != null) && (token.LexicalStateId == lexicalStateId))
                        if (reader.ReadCharacterReverse() == '>')
                        {
                            token = reader.Token;
                            if ((token != null) && (token.Id == VBTokenId.DocumentationCommentTag))
                            {
                                //This tag starts with < (not like </)
                                if (reader.ReadCharacterReverse() != '/')
                                {
                                    var tagsToWrite = new List<string>();
                                    // Tags are inserted at index 0 while scanning backward, so the
                                    // list ends up in document order, outermost first.
                                    tagsToWrite.Insert(0, reader.TokenText);

                                    //Analyze tokens before open tag to generate a belonging close tag
                                    token = reader.ReadTokenReverse();
                                    while (token != null)
                                    {
                                        switch (token.Id)
                                        {
                                            // Ignore white space...
                                            case VBTokenId.Whitespace:
                                            case VBTokenId.LineTerminator:
                                            case VBTokenId.DocumentationCommentDelimiter:
                                            case VBTokenId.DocumentationCommentText:
                                                token = reader.ReadTokenReverse();
                                                break;
                                            case VBTokenId.DocumentationCommentTag:
                                                tagsToWrite.Insert(0, reader.TokenText);
                                                token = reader.ReadTokenReverse();
                                                break;

                                            default:
                                                // Any other token, such as code outside the comment,
                                                // ends the backward scan.
                                                goto skipLoop;
                                        }
                                    }
                                skipLoop: ;

                                    // The forward scan starts again from the caret and collects
                                    // element names that already follow it. It stops at the first
                                    // token that is not whitespace, ticks or comment text.
                                    reader.Offset = initialOffset;

                                    var remainingTags = new List<string>();
                                    token = reader.Token;
                                    while (token != null)
                                    {
                                        switch (token.Id)
                                        {
                                            // Ignore white space...
                                            case VBTokenId.Whitespace:
                                            case VBTokenId.LineTerminator:
                                            case VBTokenId.DocumentationCommentDelimiter:
                                            case VBTokenId.DocumentationCommentText:
                                                reader.ReadToken();
                                                token = reader.Token;
                                                break;
                                            case VBTokenId.DocumentationCommentTag:
                                                remainingTags.Add(reader.TokenText);
                                                reader.ReadToken();
                                                token = reader.Token;
                                                break;

                                            default:
                                                goto skipForwardLoop;
                                        }
                                    }
                                skipForwardLoop: ;

                                    // This passes both the open tags before the caret and the tags
                                    // after it, and nothing is inserted when the result is empty.
                                    // The text goes in at the caret without replacing any
                                    // selection.
                                    var endTagAutoCompletionText = GetEndTagAutoCompletionText(tagsToWrite, remainingTags);
                                    if (!string.IsNullOrEmpty(endTagAutoCompletionText))
                                        view.InsertSurroundingText(null, endTagAutoCompletionText);
                                }
                            }
                        }
                }
            }

            /// <summary>
            /// Gets a <see cref="TextSnapshotOffset"/> that represents where a new documentation comment would be inserted; or <see cref="TextSnapshotOffset.Deleted"/> if there isn't one.
            /// </summary>
            /// <param name="view">The <see cref="IEditorView"/> in which to parse for a target snapshot offset.</param>
            /// <returns>A <see cref="TextSnapshotOffset"/> that represents where a new documentation comment would be inserted; or <see cref="TextSnapshotOffset.Deleted"/> if there isn't one.</returns>
            private static TextSnapshotOffset GetTargetSnapshotOffset(IEditorView view)
            {
                // Ensure that values are passed for all required arguments
                if (view == null)
                    throw new ArgumentNullException("view");

                // Get a reader at the current caret offset
                var reader = view.GetReader();
                if ((reader != null) && (reader.IsAtTokenStart))
                {
                    // Make sure that the preceding token is a ticks token
                    var initialOffset = reader.Offset;
                    var token = reader.ReadTokenReverse();
                    // A stub is considered only when the text just typed is itself a Ticks token.
                    if ((token != null) && (token.Id == VBTokenId.DocumentationCommentDelimiter))
                    {
                        var hasPreviousLineTerminator = false;

                        // Try to find the previous token where there isn't also a ticks token
                        token = reader.ReadTokenReverse();
                        while (token != null)
                        {
                            switch (token.Id)
                            {
                                case VBTokenId.Whitespace:
                                    token = reader.ReadTokenReverse();
                                    break;
                                case VBTokenId.LineTerminator:
                                    // The tokens before this one are on a previous line
                                    hasPreviousLineTerminator = true;
                                    token = reader.ReadTokenReverse();
                                    break;
                                default:
                                    // The ticks qualify only when a line break separates them from
                                    // the previous significant token, and that token is neither
                                    // ticks nor documentation XML. Being on the same line as code,
                                    // or continuing an existing comment, returns Deleted.
                                    if ((hasPreviousLineTerminator) && (token.Id != VBTokenId.DocumentationCommentDelimiter) && (token.LexicalStateId != VBLexicalStateId.DocumentationComment))
                                        goto resetAndExitLoop;
                                    return TextSnapshotOffset.Deleted;
                            }
                        }
                        resetAndExitLoop:

                        // By here it is valid, so just need to search forward to find where the comment should go
                        reader.Offset = initialOffset;
                        // The rest of the caret line must be blank. Then leading whitespace on the
                        // next line is skipped, and if that line is already a comment, no stub is
                        // inserted.
                        while (!reader.IsAtSnapshotEnd)
                        {
                            if (!reader.IsCharacterWhitespace)
                                return TextSnapshotOffset.Deleted;
                            else if (reader.IsCharacterLineTerminator)
                                break;
                            reader.ReadCharacter();
                        }
                        while (!reader.IsAtSnapshotEnd)
                        {
                            if (reader.Character == '\'')
                                return TextSnapshotOffset.Deleted;
                            else if (reader.IsCharacterWhitespace)
                                reader.ReadCharacter();
                            else
                                break;
                        }

                        // Return the current offset
                        return new TextSnapshotOffset(reader.Snapshot, reader.Offset);
                    }
                }

                // We didn't find a valid offset
                return TextSnapshotOffset.Deleted;
            }

            /// <summary>
            /// Inserts a continuation for documentation comments.  The caret should be somewhere within a multi-line block at the time of calling.
            /// </summary>
            [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.IEditorView.ReplaceSelectedText(QuaneniaSoftware.Text.ITextChangeType,System.String)")]
            private static bool InsertDocumentationCommentContinuationForEnter(IEditorView view)
            {
                // Ensure that values are passed for all required arguments
                if (view == null)
                    throw new ArgumentNullException("view");

                var reader = view.GetReader();
                var snapshotLine = reader.SnapshotLine;

                var hasExistingComment = false;
                // Any non-whitespace text after the caret on the new line means Enter split an
                // existing comment line, so the comment always continues.
                if (snapshotLine.FirstNonWhitespaceCharacterOffset < snapshotLine.EndOffset)
                    hasExistingComment = true;

                // Go to previous line to see if a comment was started
                reader.GoToPreviousSnapshotLineEnd();
                reader.GoToCurrentSnapshotLineStart();
                int? startSingleQuoteOffset = null;
                while (!reader.IsAtSnapshotEnd)
                {
                    var ch = reader.ReadCharacter();
                    if ((ch == ' ') || (ch == '\t'))
                        continue;
                    else if (ch == '\'')
                    {
                        // The offset of the first quote is recorded before the reader moves past
                        // it, which is why one is subtracted.
                        if (startSingleQuoteOffset == null)
                        {
                            startSingleQuoteOffset = reader.Offset - 1;
                            continue;
                        }
                        else if ((reader.Offset - startSingleQuoteOffset) == 3)
                            break;
                        else
                            continue;
                    }
                    else
                        return false;
                }
                // Reaching the end of the snapshot means the previous line ended without three
                // consecutive quotes, or the snapshot simply ran out, so no continuation is
                // inserted.
                if ((startSingleQuoteOffset == null) || (reader.IsAtSnapshotEnd))
                    return false;

                // If not existing comment, check next line to see if it contains a line that is also a comment
                if (!hasExistingComment)
                    while (!reader.IsAtSnapshotEnd)
                    {
                        var ch = reader.ReadCharacter();
                        if ((ch == ' ') || (ch == '\t'))
                            continue;
                        // Only a line break right after the "'''" and trailing blanks, that is, an
                        // otherwise empty comment line, triggers the next-line check. The comment
                        // then continues only if the line after the caret also starts with ticks.
                        if (ch == '\n')
                        {
                            reader.Offset = view.Selection.EndOffset;
                            reader.GoToNextSnapshotLineStart();
                            var foundValidNextLine = false;

                            while (!reader.IsAtSnapshotEnd)
                            {
                                var token = reader.ReadToken();
                                if (token == null)
                                    break;

                                switch (token.Id)
                                {
                                    case VBTokenId.Whitespace:
                                        continue;
                                    case VBTokenId.DocumentationCommentDelimiter:
                                        foundValidNextLine = true;
                                        break;
                                    default:
                                        goto skipLoop;
                                }
                                if (foundValidNextLine)
                                    break;
                            }
                        skipLoop:

                            if (foundValidNextLine)
                                break;
                            else
                                return false;
                        }
                        else
                            break;
                    }

                // Insert new comment link
                reader.Offset = startSingleQuoteOffset.Value;
                var token2 = reader.Token;
                if ((token2 == null) || (token2.Id != VBTokenId.DocumentationCommentDelimiter))
                    return false;
                // The inserted prefix replaces the current selection and is marked as an
                // AutoComplete change.
                view.ReplaceSelectedText(TextChangeTypes.AutoComplete, "''' ");
                return true;
            }

            /// <summary>
            /// Raises the <see cref="IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged"/> method.
            /// </summary>
            /// <param name="editor">A <see cref="SyntaxEditor"/> that generated the event.</param>
            /// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that contains the event data.</param>
            protected virtual void OnDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
            {
                // Ensure that values are passed for all required arguments
                if ((editor != null) && (!editor.Document.IsReadOnly) && (e != null))
                {
                    switch (e.TypedText)
                    {
                        // A single typed quote triggers stub generation. The target check decides
                        // whether three ticks were actually completed.
                        case "'":
                            // Check if the stub generation feature is enabled
                            if (this.IsStubGenerationEnabled)
                            {
                                // Determine the snapshot offset where a documentation comment can be inserted
                                var targetSnapshotOffset = GetTargetSnapshotOffset(editor.ActiveView);

                                // Auto-generate the documentation comment stub
                                if (!targetSnapshotOffset.IsDeleted)
                                    this.InsertStubDocumentationComment(editor.ActiveView, targetSnapshotOffset, "'''");
                            }
                            break;
                        case ">":
                            // Check if the end tag generation feature is enabled
                            if (this.IsEndTagCompletionEnabled)
                                AutoCompleteEndTag(editor.ActiveView);
                            break;
                        // Enter produces no typed text, so the change type is checked instead.
                        // Undo and redo are excluded so that replaying history does not insert a
                        // second continuation.
                        case null:
                            // Check if the new line generation feature is enabled
                            if ((this.IsNewLineGenerationEnabled) && (e.TextChange != null) && (e.TextChange.Type == TextChangeTypes.Enter) && (!e.TextChange.IsUndo) && (!e.TextChange.IsRedo))
                                InsertDocumentationCommentContinuationForEnter(editor.ActiveView);
                            break;
                    }
                }
            }

            /// <summary>
            /// Raises the <see cref="IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging"/> method.
            /// </summary>
            /// <param name="editor">A <see cref="SyntaxEditor"/> that generated the event.</param>
            /// <param name="e">An <see cref="EditorSnapshotChangingEventArgs"/> that contains the event data.</param>
            protected virtual void OnDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
            {
            }
        }
    }
