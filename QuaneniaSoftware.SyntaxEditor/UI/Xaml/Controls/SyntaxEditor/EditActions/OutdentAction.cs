using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Utility;
using Range = QuaneniaSoftware.Text.Utility.Range;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
    /// <summary>
    /// Represents the action to outdent the selected line or code block.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Outdent")]
    public class OutdentAction : EditActionBase
    {
        /// <summary>
        /// Block-mode outdent. For each line, whitespace just left of the block's left column is
        /// removed, back to the previous tab stop. If any line has no whitespace to remove, the
        /// whole change is cancelled.
        /// </summary>
        private static bool Outdent(IEditorViewLine firstViewLine, Range[] characterRanges, ITextChangeOptions options, int tabSize)
        {
            IEditorView view = firstViewLine.View;
            ITextSnapshot snapshot = view.CurrentSnapshot;
            options.OffsetDelta = TextChangeOffsetDelta.Positive;
            ITextChange textChange = snapshot.CreateTextChange(TextChangeTypes.Outdent, options);
            ITextSnapshotReader reader = snapshot.GetReader();

            IEditorViewLine viewLine = firstViewLine;
            for (int i = 0; i < characterRanges.Length; i++)
            {
                // characterRanges[i] is taken to line up with the i-th view line after
                // firstViewLine, starting with that line.
                int offset = viewLine.CharacterIndexToOffset(characterRanges[i].Min);
                int newOffset = offset;

                // Loop backwards through the whitespace and remove it
                reader.Offset = offset;
                while (!reader.IsAtSnapshotLineStart)
                {
                    char c = reader.ReadCharacterReverse();
                    if ((c != '\t') && (c != ' '))
                        break;

                    newOffset = reader.Offset;
                    int newColumn = view.GetCharacterColumn(reader.Offset);
                    // Stop at a tab stop. For example, with a tab size of 4 and the block at
                    // column 6, only columns 4 and 5 are removed.
                    if (newColumn % tabSize == 0)
                        break;
                }

                if (newOffset < offset) 
                {
                    textChange.DeleteText(new TextRange(newOffset, offset));
                }
                else
                {
                    // No need to apply the change since nothing can change
                    return false;
                }

                viewLine = viewLine.NextLine;
            }

            return textChange.Apply();
        }

        /// <summary>
        /// Stream-mode outdent. On each line, leading whitespace is removed up to one indent level,
        /// either one tab or up to tabSize spaces.
        /// </summary>
        private static bool Outdent(ITextSnapshot snapshot, TextRange[] textRanges, ITextChangeOptions options, int tabSize)
        {
            options.OffsetDelta = TextChangeOffsetDelta.Positive;
            ITextChange textChange = snapshot.CreateTextChange(TextChangeTypes.Outdent, options);
            ITextBufferReader reader = snapshot.GetReader().BufferReader;

            foreach (TextRange textRange in textRanges)
            {
                reader.Offset = textRange.StartOffset;

                while (reader.Offset < textRange.EndOffset)
                {
                    int startOffset = reader.Offset;

                    // For example, with a tab size of 4, "      x" loses four spaces and "  \tx"
                    // loses "  \t". The scan stops at the first character that is neither a space
                    // nor a tab.
                    int spacesRemainingToRemove = tabSize;
                    while (reader.Offset < textRange.EndOffset)
                    {
                        char c = reader.Peek();
                        if (c == ' ')
                        {
                            reader.Read();
                            spacesRemainingToRemove--;
                            if (spacesRemainingToRemove == 0)
                                break;
                            else
                                continue;
                        }
                        else if (c == '\t')
                        {
                            // One tab counts as a full indent level, so removal ends just after
                            // it.
                            reader.Read();
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }

                    if (startOffset < reader.Offset)
                    {
                        // Remove all text from the start to the offset
                        textChange.DeleteText(new TextRange(startOffset, reader.Offset));
                    }

                    // Skip to the next line
                    reader.ReadThrough('\n', textRange.EndOffset);
                }
            }

            // Apply runs even when no line had whitespace to remove.
            return textChange.Apply();
        }

        /// <summary>
        /// Returns a value indicating if the action can occur when the specified <see cref="IEditorView"/>
        /// has focus.
        /// </summary>
        /// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
        /// <returns>
        /// <c>true</c> if the action can occur; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanExecute(IEditorView view)
        {
            if (view == null)
                throw new ArgumentNullException("view");

            return !view.SyntaxEditor.Document.IsReadOnly;
        }

        /// <summary>
        /// Executes the action for the specified <see cref="IEditorView"/>.
        /// </summary>
        /// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
        public override void Execute(IEditorView view)
        {
            if (view == null)
                throw new ArgumentNullException("view");

            // Block outdent is used only when the block covers more than one line. A block on a
            // single line falls through to the stream path below.
            if (view.Selection.Mode == SelectionModes.Block)
            {
                if (view.Selection.PositionRange.Lines > 1)
                {
                    Range[] characterRanges = view.Selection.GetCharacterIndexRanges(false, 1);
                    if (characterRanges == null)
                        return;

                    // Get the first view line so that we can deal with character indexes
                    IEditorViewLine firstViewLine = view.GetViewLine(view.Selection.FirstPosition);

                    // Tell the individual lines to remove their leading tabs/spaces
                    try
                    {
                        // Temporarily suspend selection events since the actions may cause the selection to be in flux
                        view.SyntaxEditor.SuspendEditorViewSelectionEvents();

                        // Capture the selection state
                        IEditorViewSelectionState state = view.Selection.CaptureState();

                        // Outdent the lines
                        bool result = Outdent(firstViewLine, characterRanges, new EditorViewTextChangeOptions(view) { CheckReadOnly = true }, view.SyntaxEditor.Document.TabSize);

                        // Restore the selection
                        if (result)
                            state.Restore();
                    }
                    finally
                    {
                        // Resume selection events now that the actions are completed
                        view.SyntaxEditor.ResumeEditorViewSelectionEvents();
                    }

                    // This return keeps the block path from also running the stream outdent.
                    return;
                }
            }

            // Get the text ranges to operate on
            System.Collections.Generic.List<TextRange> textRangeList = new System.Collections.Generic.List<TextRange>();
            TextPosition firstPosition = view.Selection.FirstPosition;
            TextPosition lastPosition = view.Selection.LastPosition;
            if (firstPosition.Line < lastPosition.Line)
            {
                // If the last character is the first character, back off to prevent including the next line in the move
                if (lastPosition.Character == 0)
                    lastPosition = new TextPosition(lastPosition.Line - 1, 0);
            }
            // The range takes in whole lines, from the first selected line's start to the last
            // selected line's end.
            TextRange textRange = new TextRange(view.GetViewLine(firstPosition).StartOffset, view.GetViewLine(lastPosition).EndOffset);
            textRangeList.Add(textRange);

            // Tell the individual lines to remove their leading tabs/spaces
            if (textRangeList.Count > 0)
            {
                try
                {
                    // Temporarily suspend selection events since the actions may cause the selection to be in flux
                    view.SyntaxEditor.SuspendEditorViewSelectionEvents();

                    // Capture the selection state
                    IEditorViewSelectionState state = view.Selection.CaptureState();

                    // Outdent the lines
                    bool result = Outdent(view.CurrentSnapshot, textRangeList.ToArray(), new EditorViewTextChangeOptions(view) { CheckReadOnly = true }, view.SyntaxEditor.Document.TabSize);

                    // Restore the selection
                    if (result)
                        state.Restore();
                }
                finally
                {
                    // Resume selection events now that the actions are completed
                    view.SyntaxEditor.ResumeEditorViewSelectionEvents();
                }
            }
        }
    }
}
