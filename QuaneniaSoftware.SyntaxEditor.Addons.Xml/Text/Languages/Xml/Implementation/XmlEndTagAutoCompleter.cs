namespace QuaneniaSoftware.Text.Languages.Xml.Implementation
{
    using QuaneniaSoftware.Text.Implementation;
    using QuaneniaSoftware.Text.Languages.Xml.Implementation;
    using QuaneniaSoftware.Text.Lexing;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.Text.Parsing.Implementation;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    /// <summary>
    /// Represents an Xml end tag auto-completer.
    /// </summary>
    public class XmlEndTagAutoCompleter : IXmlEndTagAutoCompleter
    {
        private const int DefaultLexicalStateId = 1;
        private const int EndTagEndTokenId = XmlTokenId.EndTagEnd;
        private const int StartTagEndTokenId = XmlTokenId.StartTagEnd;
        private const int StartTagNameTokenId = XmlTokenId.StartTagName;
        private const int StartTagStartTokenId = XmlTokenId.StartTagStart;
        private const int EndTagNameTokenId = XmlTokenId.EndTagText;

        /// <summary>
        /// Returns a value indicating whether the next end tag is a different tag.
        /// </summary>
        /// <param name="reader">An <see cref="ITextSnapshotReader"/> for traversing the <see cref="ITextSnapshot"/> containing tokens.</param>
        /// <param name="elementName">The name of the element being started.</param>
        /// <returns>Returns <see langword="true"/> if the next end tag is a different tag; otherwise, <see langword="false"/>.</returns>
        private static bool IsNextEndTagDifferent(ITextSnapshotReader reader, string elementName)
        {
            bool changedReaderOffset = true;
            if (reader.Token != null)
            {
                switch (reader.Token.Id)
                {
                    case EndTagEndTokenId:
                    case StartTagStartTokenId:
                    case EndTagNameTokenId:
                        changedReaderOffset = false;
                        break;
                }
            }

            // When the reader already sits on one of the three stop tokens it is not moved, so
            // that token itself is examined rather than the one after it.
            if ((changedReaderOffset) && (!reader.GoToNextTokenWithId(

                EndTagEndTokenId,
                EndTagNameTokenId,
                StartTagStartTokenId

            )))
                return true;

            if (reader.Token == null)
                return false;
            // Only an end tag name that differs counts; reaching a start tag or the end of an end
            // tag returns false and defers to the parse data check.
            return ((reader.Token.Id == EndTagNameTokenId) && (reader.TokenText != elementName));
        }

        /// <summary>
        /// Returns a value indicating whether auto-completion is allowed.
        /// </summary>
        /// <param name="reader">An <see cref="ITextSnapshotReader"/> for traversing the <see cref="ITextSnapshot"/> containing tokens.</param>
        /// <param name="elementName">The name of the element being started.</param>
        /// <returns>Returns <see langword="true"/> if auto-completion is allowed; otherwise, <see langword="false"/>.</returns>
        private static bool CanAutoComplete(ITextSnapshotReader reader, string elementName)
        {
            // The offset is saved before IsNextEndTagDifferent moves the reader, because the
            // context must be built at the original position.
            int readerOffset = reader.Offset;

            // Is the next end tag a different element?  If so, that's an obvious candidate for auto-completion
            //
            if (IsNextEndTagDifferent(reader, elementName))
                return true;

            // Attempt to get/wait for parse data
            //
            var codeDocument = reader.Snapshot.Document as ICodeDocument;
            if (codeDocument == null)
                return false;
            var parseData = codeDocument.ParseData as IXmlParseData;
            // Parse data for an older snapshot is treated as missing, and a wait is requested so
            // the element hierarchy reflects the tag just typed.
            if ((parseData == null) || (parseData.Snapshot != codeDocument.CurrentSnapshot))
            {
                if (AmbientParseRequestDispatcherProvider.Dispatcher != null)
                {
                    AmbientParseRequestDispatcherProvider.Dispatcher.WaitForParse(ParseRequest.GetParseHashKey(codeDocument));
                }
                parseData = codeDocument.ParseData as IXmlParseData;
                // A stale but non-null result after waiting is still used; only null parse data
                // stops completion.
                if (parseData == null)
                    return false;
            }

            // Create the context from which we'll traverse
            //
            var context = new XmlContextFactory().CreateContext(new TextSnapshotOffset(reader.Snapshot, readerOffset));
            if (context.ElementHierarchy == null)
                return false;

            // Traverse the element hierarchy for the element that started (we know that it's on top)
            //
            var elementContext = context.ElementHierarchy.LastOrDefault();
            if (elementContext == null)
                return false;

            // Is a matching end tag available?  If not, auto-complete can be performed.  If so, don't.
            // </tag> - the wrapper is 3 characters, so there must be at least 4 to check
            //
            if ((!elementContext.EndTagSnapshotRange.HasValue) || (!IsElementEndTagMatch(elementContext.EndTagSnapshotRange.Value, elementName)))
                return true;

            // Go in reverse from the second-from-last element (the element we just started)
            //
            for (int elementIndex = context.ElementHierarchy.Count - 2; elementIndex >= 0; elementIndex--)
            {
                elementContext = context.ElementHierarchy[elementIndex];
                // The first differently named ancestor ends the search, since end tags beyond it
                // cannot belong to this run.
                if (elementContext.StartTagNameSnapshotRange.Text != elementName)
                    break;

                // If there's no matching end tag, we'll need to auto-complete
                if (!elementContext.EndTagSnapshotRange.HasValue)
                    return true;
            }

            // Every same-named element in the run already has its end tag, so inserting another
            // would create a duplicate.
            return false;
        }

        /// <summary>
        /// Returns a value indicating whether element content is allowed for the specified context.
        /// </summary>
        /// <param name="context">An <see cref="IXmlContext"/> specifying auto-completion details.</param>
        /// <returns>Returns <see langword="true"/> if element content is allowed for the specified context; otherwise, <see langword="false"/>.</returns>
        private static bool IsElementContentAllowed(IXmlContext context)
        {
            return (context.TargetElement != null);
        }

        /// <summary>
        /// Returns a value indicating whether the end tag matches the specified element name.
        /// </summary>
        /// <param name="endTagSnapshotRange">The end tag <see cref="TextSnapshotRange"/>.</param>
        /// <param name="elementName">The element name.</param>
        /// <returns>Returns <see langword="true"/> if the end tag matches the specified element name; otherwise, <see langword="false"/>.</returns>
        private static bool IsElementEndTagMatch(TextSnapshotRange endTagSnapshotRange, string elementName)
        {
            // </tag> - wrapper is 3 characters
            return ((endTagSnapshotRange.AbsoluteLength > 3) && (endTagSnapshotRange.Text.Substring(2, endTagSnapshotRange.AbsoluteLength - 3).Trim() == elementName));
        }

        /// <summary>
        /// Performs auto-complete at the caret position.
        /// </summary>
        /// <param name="view">The active <see cref="IEditorView"/>.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId="QuaneniaSoftware.Text.ITextDocument.InsertText(QuaneniaSoftware.Text.ITextChangeType,System.Int32,System.String,QuaneniaSoftware.Text.ITextChangeOptions)")]
        public void AutoComplete(IEditorView view)
        {
            if (view == null)
                throw new ArgumentNullException("view");

            // Get the XML tag token at the cursor
            //
            var reader = view.GetReader();
            if (reader == null)
                return;
            
            int readerOffset = reader.Offset;
            if (reader.IsAtSnapshotStart)
                return;
            var token = reader.Token;
            // Only tokens in the default lexical state qualify, which keeps typing inside
            // comments, strings and similar regions from triggering completion.
            if ((token != null) && (token.LexicalStateId != DefaultLexicalStateId))
                return;
            token = reader.ReadTokenReverse();
            // A start tag end token longer than one character is "/>", an already self-closed tag,
            // which needs no end tag.
            if ((token == null) || (token.Id != StartTagEndTokenId) || (token.Length != 1))  // Must be '>'
                return;

            string elementName = null;
            bool foundStartElementNameToken = false;
            while (reader.GoToPreviousToken())
            {
                switch (reader.Token.Id)
                {
                    case StartTagNameTokenId:
                        elementName = reader.TokenText.Trim();
                        foundStartElementNameToken = true;
                        break;
                    case EndTagEndTokenId:
                        // Reaching the end of an earlier end tag before any start tag name means
                        // the '>' does not close a start tag.
                        return;
                }
                if (foundStartElementNameToken)
                    break;
            }
            if (elementName == null)
                return;

            // Check whether auto-completion is allowed
            //
            var context = new XmlContextFactory().CreateContext(new TextSnapshotOffset(reader.Snapshot, reader.Offset));
            if (!IsElementContentAllowed(context))
            {
                // Where element content is not allowed, the tag is self-closed by inserting "/"
                // before the '>' at readerOffset - 1 instead of adding an end tag.
                reader.Snapshot.Document.InsertText(TextChangeTypes.AutoComplete, readerOffset - 1, "/", new TextChangeOptions { RetainSelection = true });
                return;
            }
            // The reader was moved backwards while finding the name, so it is restored to the
            // caret before the forward search.
            reader.Offset = readerOffset;
            if (!XmlEndTagAutoCompleter.CanAutoComplete(reader, elementName))
                return;
            
            // Auto-complete
            //
            reader.Snapshot.Document.InsertText(TextChangeTypes.AutoComplete, readerOffset, "</" + elementName + ">", new TextChangeOptions { CheckReadOnly = true, RetainSelection = true });
        }
    }
}
