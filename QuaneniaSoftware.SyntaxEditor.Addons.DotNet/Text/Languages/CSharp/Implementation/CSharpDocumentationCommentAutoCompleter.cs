/*
 * Turns typed characters in a C# editor into documentation comment edits. Change notifications
 * reach OnDocumentTextChanged, which picks a path by what was typed. A "/" that completes a "///"
 * above a declaration produces a stub through the base class. A ">" that closes a start tag inside
 * a documentation comment inserts the matching end tag. An Enter keystroke continues a "///" line.
 * Each path re-reads tokens and characters around the caret with a snapshot reader from the active
 * view, and each is gated by an enable flag kept in the base class.
 */
namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {
    using QuaneniaSoftware.Text;
    using QuaneniaSoftware.Text.Languages.DotNet;
    using QuaneniaSoftware.Text.Lexing;
    using QuaneniaSoftware.Text.Parsing;
    using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Represents an auto-completer that generates documentation comments.
    /// </summary>
    public class CSharpDocumentationCommentAutoCompleter : DotNet.Implementation.DocumentationCommentAutoCompleterBase, IEditorDocumentTextChangeEventSink {

		#region IEditorDocumentTextChangeEventSink Members

		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
            this.OnDocumentTextChanged(editor, e);
		}

		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {
            this.OnDocumentTextChanging(editor, e);
		}

		#endregion

		#region AutoCompleteEndTag

		/// <summary>
        /// Auto-completes an end tag for documentation markup.
        /// </summary>
		/// <param name="view">The <see cref="IEditorView"/> being modified.</param>
        private void AutoCompleteEndTag(IEditorView view) {
            // Runs after a '>' was typed, with the caret just past it. It checks whether that '>'
            // closed a start tag in a documentation comment and, if so, gathers the tags on both
            // sides of the caret.
            if (view == null)
				throw new ArgumentNullException("view");

            // Check for documentation comment end tag auto-completion
			ITextSnapshotReader reader = view.GetReader();
			// The caret must sit on a token boundary inside documentation comment lexing, and
			// stepping back one character must land on the typed '>'.
			if ((reader != null) && (reader.IsAtTokenStart)) {
                Int32 offset = reader.Offset;
				IToken token = reader.Token;
                if ((token != null) && (token.LexicalStateId == CSharpLexicalStateId.DocumentationComment) &&
					(reader.ReadCharacterReverse() == '>')) {
					// After stepping back, the reader's token is the tag that '>' ends. A '/' just
					// before it marks a self-closing tag, which needs no end tag.
					token = reader.Token;
					if ((token != null) && (token.Id == CSharpTokenId.DocumentationCommentTag) &&
						(reader.ReadCharacterReverse() != '/')) {

						// Read pre-tags
						List<String> preTags = new List<String>();
						// Each tag found while walking backwards is inserted at the front, so the
						// list stays in document order and the just-typed tag stays last, where
						// GetEndTagAutoCompletionText expects the start tag. Comment text,
						// delimiters, whitespace and line breaks are skipped, so the walk covers
						// the whole comment block and stops at the first other token.
						preTags.Insert(0, reader.TokenText);
						token = reader.ReadTokenReverse();
						while (token != null) {
							switch (token.Id) {
								case CSharpTokenId.WhiteSpace:
								case CSharpTokenId.LineTerminator:
								case CSharpTokenId.DocumentationCommentDelimiter:
								case CSharpTokenId.DocumentationCommentText:
									token = reader.ReadTokenReverse();
									break;
								case CSharpTokenId.DocumentationCommentTag:
									preTags.Insert(0, reader.TokenText);
									token = reader.ReadTokenReverse();
									break;
								default:
									token = null;
									break;
							}
						}
						reader.Offset = offset;

						// Read post-tags
						List<String> postTags = new List<String>();
						// Starting again from the caret, the forward scan appends tags in document
						// order. For "<para>|text</para>" it yields "</para>", which makes an end
						// tag unnecessary.
						token = reader.Token;
						while (token != null) {
							switch (token.Id) {
								case CSharpTokenId.WhiteSpace:
								case CSharpTokenId.LineTerminator:
								case CSharpTokenId.DocumentationCommentDelimiter:
								case CSharpTokenId.DocumentationCommentText:
									reader.ReadToken();
									token = reader.Token;
									break;

								case CSharpTokenId.DocumentationCommentTag:
									postTags.Add(reader.TokenText);
									reader.ReadToken();
									token = reader.Token;
									break;
								default:
									token = null;
									break;
							}
						}

						// Insert the missing tag
						String autoCompletionText = this.GetEndTagAutoCompletionText(preTags, postTags);
						// A null result means the tag is already closed later on. Otherwise the
						// end tag is passed as trailing text with no leading text.
						if (!String.IsNullOrEmpty(autoCompletionText))
							view.InsertSurroundingText(null, autoCompletionText);
					}
				}
			}
        }

		#endregion

		#region GetTargetSnapshotOffset

		/// <summary>
		/// Decides whether the "/" just typed formed a "///" that should grow into a stub. It
		/// returns the offset of the next code after the line, or Deleted to refuse.
		/// </summary>
		private static TextSnapshotOffset GetTargetSnapshotOffset(IEditorView view) {
			if (view == null)
				throw new ArgumentNullException("view");

			// Check for documentation comment stub generation
			ITextSnapshotReader reader = view.GetReader();
			if ((reader != null) && (reader.IsAtTokenStart)) {
				Int32 offset = reader.Offset;
				IToken token = reader.ReadTokenReverse();
				if ((token != null) && (token.Id == CSharpTokenId.DocumentationCommentDelimiter)) {
					// The walk back refuses on any non-whitespace token earlier on the same line.
					// It also refuses on a delimiter or documentation comment token on an earlier
					// line, since the "///" then joins an existing block. Ordinary code on an
					// earlier line, or the start of the document, accepts.
					Boolean hasPreviousContent = false;
					token = reader.ReadTokenReverse();
					while (token != null) {
						if (token.Id == CSharpTokenId.WhiteSpace) {
							// Nothing
						}
						else if (token.Id == CSharpTokenId.LineTerminator) {
							hasPreviousContent = true;
						}
						else {
							if ((hasPreviousContent) &&
								(token.Id != CSharpTokenId.DocumentationCommentDelimiter) &&
								(token.LexicalStateId != CSharpLexicalStateId.DocumentationComment))
								break;
							else
								return TextSnapshotOffset.Deleted;
						}
						token = reader.ReadTokenReverse();
					}
					// The rest of the caret line must be whitespace, so typing "///" in front of
					// code on the same line makes no stub.
					reader.Offset = offset;

					while (!reader.IsAtSnapshotEnd) {
						if (!reader.IsCharacterWhitespace)
							return TextSnapshotOffset.Deleted;

						if (reader.IsCharacterLineTerminator)
							break;

						reader.ReadCharacter();
					}

					// Skips the line break and blank space to the next code. A '/' there means
					// another comment comes first, so there is no stub; otherwise this offset is
					// where GetAutoCompleteData looks for the declaration.
					while (!reader.IsAtSnapshotEnd) {
                        if (reader.Character == '/')
                            return TextSnapshotOffset.Deleted;
                        if (reader.IsCharacterWhitespace)
                            reader.ReadCharacter();
                        else
                        	break;
                    }
					return new TextSnapshotOffset(reader.Snapshot, reader.Offset);
				}
			}

			return TextSnapshotOffset.Deleted;
		}

		#endregion

		#region InsertDocumentationCommentContinuationForEnter

		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Windows.Controls.SyntaxEditor.IEditorView.ReplaceSelectedText(QuaneniaSoftware.Text.ITextChangeType,System.String)")]
        private static Boolean InsertDocumentationCommentContinuationForEnter(IEditorView view) {
            if (view == null)
				throw new ArgumentNullException("view");

			// Runs after Enter, with the caret on the new line. foundContentOrDelimiter is set
			// when Enter carried text onto that line, for example when splitting "/// some| text".
			ITextSnapshotReader reader = view.GetReader();
			ITextSnapshotLine line = reader.SnapshotLine;
			Boolean foundContentOrDelimiter = false;
			if (line.FirstNonWhitespaceCharacterOffset < line.EndOffset)
				foundContentOrDelimiter = true;

            // Look backward
			reader.GoToPreviousSnapshotLineEnd();
			reader.GoToCurrentSnapshotLineStart();
            Int32? startOffset = null;
			
			// Cannot have any non-whitespace non-delimiter text between the enter and previous delimiter
			while (!reader.IsAtSnapshotEnd) {
				Char ch = reader.ReadCharacter();
				if ((ch != ' ') && (ch != '\t')) {
					if (ch != '/')
						return false;

					// The first '/' fixes startOffset, and the scan stops once three characters
					// have been consumed from there. For "    ///x" it stops just after the
					// slashes.
					if (!startOffset.HasValue) {
						startOffset = reader.Offset - 1;
						continue;
					}

					// Stop once the third '/' has been read
					if (reader.Offset - startOffset.Value == 3)
						break;
				}
			}
			if ((!startOffset.HasValue) || (reader.IsAtSnapshotEnd))
				return false;

			// When the new line is empty, the upper line decides. Text after "///" continues the
			// comment, while a bare "///" continues only if the line below the new one also starts
			// with a delimiter, so Enter on a trailing empty "///" ends the block.
			if (!foundContentOrDelimiter) {
				// Look forward
				while (!reader.IsAtSnapshotEnd) {
					Char ch = reader.ReadCharacter();
					if ((ch != ' ') && (ch != '\t')) {
						if (ch != '\n')
							break;

						reader.Offset = view.Selection.EndOffset;
						reader.GoToNextSnapshotLineStart();
						Boolean foundDocComment = false;
						while (!reader.IsAtSnapshotEnd) {
							IToken token = reader.ReadToken();
							if (token == null)
								break;
							if (token.Id == CSharpTokenId.WhiteSpace)
								continue;
							if (token.Id != CSharpTokenId.DocumentationCommentDelimiter)
								break;
							foundDocComment = true;
							break;
						}

						if (foundDocComment)
							break;
						else
							return false;
					}
				}
			}

			// The slashes must lex as a documentation comment delimiter, not as part of some other
			// token.
			reader.Offset = startOffset.Value;
			IToken tagToken = reader.Token;
			if ((tagToken == null) || (tagToken.Id != CSharpTokenId.DocumentationCommentDelimiter))
				return false;

			view.ReplaceSelectedText(TextChangeTypes.AutoComplete, "/// ");
			return true;
        }

		#endregion

		#region OnDocumentTextChanged

		/// <summary>
		/// Called when the document text has changed.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor"/> that owns the event.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that contains the event data.</param>
        protected virtual void OnDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
            if (editor == null)
                return;
            if (editor.Document.IsReadOnly)
                return;
            if (e == null)
                return;

            // See if it could be a stub generation scenario
            if (e.TypedText == "/") {
                if (this.IsStubGenerationEnabled) {
                    TextSnapshotOffset snapshotOffset = GetTargetSnapshotOffset(editor.ActiveView);
                    if (snapshotOffset.IsDeleted)
                        return;

                    this.InsertStubDocumentationComment(editor.ActiveView, snapshotOffset, "///");
                }
            }
            else {
                if (e.TypedText == ">") {
                    if (this.IsEndTagCompletionEnabled)
                        this.AutoCompleteEndTag(editor.ActiveView);
                }
                else if ((e.TypedText == null) && (this.IsNewLineGenerationEnabled)) {
                    // See if the document comment continuation should be applied
                    if ((e.TextChange != null) && (e.TextChange.Type == TextChangeTypes.Enter) && (!e.TextChange.IsUndo) && (!e.TextChange.IsRedo)) {
                        CSharpDocumentationCommentAutoCompleter.InsertDocumentationCommentContinuationForEnter(editor.ActiveView);
                    }
                }
            }
        }

		#endregion

		#region OnDocumentTextChanging

		/// <summary>
		/// Called when the document text is changing.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor"/> that owns the event.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangingEventArgs"/> that contains the event data.</param>
        protected virtual void OnDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {
		}

		#endregion
	}
}
