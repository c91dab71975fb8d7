namespace QuaneniaSoftware.Text.Languages.Xml.Implementation
{
    using QuaneniaSoftware.Text.Lexing;
    using QuaneniaSoftware.Text.Utility;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Represents an Xml syntax language indent provider.
    /// </summary>
    public class XmlIndentProvider : IIndentProvider, IEditorDocumentTextChangeEventSink
    {
        private const int WhitespaceTokenId = XmlTokenId.Whitespace;
        private const int EndTagEndTokenId = XmlTokenId.EndTagEnd;
        private const int StartTagEndTokenId = XmlTokenId.StartTagEnd;
        private const int EndTagStartTokenId = XmlTokenId.EndTagStart;

        #region IEditorDocumentTextChangeEventSink Members

        /// <summary>
        /// Notifies the sink that a document's text has changed.
        /// </summary>
        /// <param name="editor">The associated <see cref="SyntaxEditor"/>.</param>
        /// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that provides data for the event.</param>
        void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
        {
            this.OnDocumentTextChanged(editor, e);
        }

        /// <summary>
        /// Notifies the sink that a document's text is changing.
        /// </summary>
        /// <param name="editor">The associated <see cref="SyntaxEditor"/>.</param>
        /// <param name="e">An <see cref="EditorSnapshotChangingEventArgs"/> that provides data for the event.</param>
        void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
        {
            this.OnDocumentTextChanging(editor, e);
        }

        #endregion

        /// <summary>
        /// Returns a value indicating whether the reader is positioned within a complete tag block.
        /// </summary>
        /// <param name="reader">An <see cref="ITextSnapshotReader"/> for traversing the <see cref="ITextSnapshot"/> containing tokens.</param>
        /// <returns>Returns <see langword="true" /> if the reader is within a complete tag block; otherwise, <see langword="false" />.</returns>
        private static bool IsWithinTagBlock(ITextSnapshotReader reader)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");

            // Check forward
            int readerLineIndex = reader.SnapshotLine.Index;
            // Only whitespace may lie between the break and an end tag start on the same line;
            // anything else means the caret is not between tags.
            while (!reader.IsAtSnapshotEnd)
            {
                var token = reader.Token;
                if (token == null)
                    return false;
                if (token.StartPosition.Line != readerLineIndex)
                    return false;

                // End tag start
                if (token.Id == EndTagStartTokenId)
                    break;

                // Whitespace
                if (token.Id == WhitespaceTokenId)
                    reader.GoToNextToken();
                // Not valid
                else
                    return false;
            }
            if (reader.IsAtSnapshotEnd)
                return false;

            // Check reverse
            reader.GoToPreviousToken();
            while (!reader.IsAtSnapshotStart)
            {
                var token = reader.Token;
                if (token == null)
                    return false;
                if (token.StartPosition.Line != readerLineIndex)
                    return false;

                switch (token.Id)
                {
                    // End of start tag
                    case StartTagEndTokenId:
                        // A '>' token of a start tag, with only whitespace before the break, means
                        // the break sits between a start tag and an end tag.
                        return (token.Length == 1);
                    
                    // Whitespace
                    case WhitespaceTokenId:
                        reader.GoToPreviousToken();
                        break;
                    
                    // Not valid
                    default:
                        return false;
                }
            }

            // If we make it here, we've reached the snapshot start and haven't found the '>', so return false
            return false;
        }

        /// <summary>
        /// Gets the <see cref="IndentMode"/> in which this provider operates.
        /// </summary>
        /// <value>The <see cref="IndentMode"/> in which this provider operates.</value>
        public IndentMode Mode
        {
            get { return IndentMode.Smart; }
        }

        /// <summary>
        /// Returns the location at which an indent should be performed.
        /// </summary>
        /// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> containing the document and offset to be indented.</param>
        /// <param name="defaultAmount">The default indent amount.</param>
        /// <returns>The location to which an indent should be inserted.</returns>
        public int GetIndentAmount(TextSnapshotOffset snapshotOffset, int defaultAmount)
        {
            if (snapshotOffset.IsDeleted)
                return defaultAmount;
            
            var document = snapshotOffset.Snapshot.Document as ICodeDocument;
            if (document == null)
                return defaultAmount;

            var reader = snapshotOffset.Snapshot.GetReader(snapshotOffset.Offset);
            if (reader == null)
                return defaultAmount;

            // Move to the start of the current token in case we're in the middle of one
            if (!reader.IsAtTokenStart)
                reader.GoToCurrentTokenStart();
            
            // Find the line of the preceding tag
            int? foundLineIndex = null;
            int extraIndentAmount = 0;
            while (reader.GoToPreviousToken())
            {
                var token = reader.Token;
                if (token != null)
                {
                    switch (token.Id)
                    {
                        // Found the end of a start tag.  Remember whether it opens content.
                        case StartTagEndTokenId:
                            // A plain '>' opens content and adds one tab of indent, while "/>"
                            // adds none; the scan stops at the nearest one.
                            extraIndentAmount = (token.Length == 1 ? document.TabSize : 0);
                            foundLineIndex = reader.SnapshotLine.Index;
                            break;
                        
                        // Found part of an end tag.  Break at this line.
                        case EndTagEndTokenId:
                        case EndTagStartTokenId:
                            foundLineIndex = reader.SnapshotLine.Index;
                            // The indent is taken from the line of the nearest preceding end tag;
                            // for a line indented 4 with TabSize 4 after a '>' the result is 8.
                            break;
                    }
                    if (foundLineIndex.HasValue)
                        break;
                }
            }
            if (foundLineIndex == null)
                return defaultAmount;

            return reader.Snapshot.Lines[(int)foundLineIndex].IndentAmount + extraIndentAmount;
        }

        /// <summary>
        /// Called when document text has changed.
        /// </summary>
        /// <param name="editor">The related <see cref="SyntaxEditor"/> instance.</param>
        /// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that describes the event data.</param>
        protected virtual void OnDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
        {
            // Handle carriage return
            //
            if ((editor != null) && (!editor.Document.IsReadOnly) && (e != null) && (e.TextChange != null) && (e.TextChange.Type == TextChangeTypes.Enter) && (!e.TextChange.IsUndo && !e.TextChange.IsRedo))
            {
                var textChangeOperation = e.TextChange.Operations[0];
                // The old snapshot is read because the break position there lies exactly between
                // the two tags, before the new line exists.
                var reader = e.OldSnapshot.GetReader(textChangeOperation.StartOffset);
                if (IsWithinTagBlock(reader))
                {
                    int indent = e.OldSnapshot.Lines[textChangeOperation.StartPosition.Line].IndentAmount;
                    string indentText = StringHelper.GetIndentText(editor.Document.AutoConvertTabsToSpaces, editor.Document.TabSize, indent);
                    // The end tag is pushed onto its own line with the start tag line's indent,
                    // leaving the caret on the middle line between the tags.
                    editor.ActiveView.InsertSurroundingText(string.Empty, "\n" + indentText);
                }
            }
        }

        /// <summary>
        /// Called when document text is changing.
        /// </summary>
        /// <param name="editor">The related <see cref="SyntaxEditor"/> instance.</param>
        /// <param name="e">An <see cref="EditorSnapshotChangingEventArgs"/> that describes the event data.</param>
        protected virtual void OnDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
        {
        }
    }
}
