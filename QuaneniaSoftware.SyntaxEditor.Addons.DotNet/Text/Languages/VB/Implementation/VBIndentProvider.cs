    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Lexing;
    using QuaneniaSoftware.Text.Utility;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
    using System;
    using System.Linq;

    namespace QuaneniaSoftware.Text.Languages.VB.Implementation
    {
        /// <summary>
        /// Implements an indent provider for the VB language.
        /// </summary>
        public partial class VBIndentProvider : IIndentProvider
        {
            /// <summary>
            /// Gets the indentation mode for the provider.
            /// </summary>
            public IndentMode Mode
            {
                get { return IndentMode.Smart; }
            }

            /// <summary>
            /// Returns the amount of indentation for a line.
            /// </summary>
            /// <param name="snapshotOffset">A <see cref="TextSnapshotOffset"/> within the line for which an indentation amount is desired.</param>
            /// <param name="defaultAmount">The default, current amount of indentation as specified by the snapshot.</param>
            /// <returns>The amount of indentation necessary.</returns>
            public int GetIndentAmount(TextSnapshotOffset snapshotOffset, int defaultAmount)
            {
                // Make sure the offset wasn't deleted
                if ((snapshotOffset.IsDeleted))
                    return defaultAmount;

                // Make sure the document is a code document
                var document = snapshotOffset.Snapshot.Document as ICodeDocument;
                if (document == null)
                    return defaultAmount;

                // Get a reader at the specified snapshot offset
                var reader = snapshotOffset.Snapshot.GetReader(snapshotOffset.Offset);
                if (reader == null)
                    return defaultAmount;

                // Make sure the reader is at a token start
                if (!reader.IsAtTokenStart)
                    reader.GoToCurrentTokenStart();

                var indentAmount = defaultAmount;

                // Determine if the line is an end until proven otherwise
                var endIndent = false;
                {
                    var token = reader.Token;
                    if ((token != null) && (IsBlockEnd(token.Id)))
                        endIndent = true;
                }

                // Look backwards through the snapshot for an indentation level
                while (!reader.IsAtSnapshotStart)
                {
                    // Store the initial offset
                    var initialOffset = reader.Offset;

                    // Embedded XML expressions also count as line boundaries. The loop walks
                    // backward over lines until it finds one that has a significant token,
                    // skipping blank lines.
                    if (!reader.GoToPreviousTokenWithId(VBTokenId.LineTerminator, VBTokenId.XmlEmbeddedExpressionStart))
                        break;

                    // Store the line terminator offset
                    var terminatorOffset = reader.Offset;

                    // Allow parsing
                    bool indentAfter;
                    int significantOffset;
                    if (ParseLine(reader, initialOffset, out significantOffset, out indentAfter))
                    {
                        // With a tab size of 4, a previous line "    If x Then" gives 4 + 4 = 8.
                        // If the current line starts with End, the result is 8 - 4 = 4.
                        indentAmount = reader.Snapshot.Lines[reader.Snapshot.Lines.IndexOf(significantOffset)].IndentAmount + (indentAfter ? document.TabSize : 0);
                        break;
                    }

                    // Determine what the next action should be...
                    reader.Offset = terminatorOffset;
                }
                // The result is clamped at 0, so a block end on an unindented line never produces
                // a negative indent.
                return Math.Max(0, indentAmount - (endIndent ? document.TabSize : 0));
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
                        case " ":
                            // This only runs when a space is typed, after a whole block-end
                            // keyword, so "End" is re-indented once complete and not while typing
                            // other words such as "Ending".
                            AutoIndent(editor, new TextSnapshotOffset(e.NewSnapshot, e.TextChange.Operations[0].InsertionEndOffset), s =>
                            {
                                switch (s)
                                {
                                    case "Case ":
                                    case "Catch ":
                                    case "Else ":
                                    case "ElseIf ":
                                    case "End ":
                                    case "Finally ":
                                    case "Loop ":
                                    case "Next ":
                                        return true;
                                }
                                return false;
                            });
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
