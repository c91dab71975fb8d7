using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System;
using QuaneniaSoftware.Text;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Lexing;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation
{
	/// <summary>
	/// Provides an indent provider for the language.
	/// </summary>
	public class CSharpIndentProvider : DelimiterIndentProvider
	{
		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public CSharpIndentProvider()
		{
			this.CloseCurlyBraceTokenId	= CSharpTokenId.CloseCurlyBracket;
			this.OpenCurlyBraceTokenId	= CSharpTokenId.OpenCurlyBracket;
		}

		/// <summary>
		/// Auto indents the specified <see cref="SyntaxEditor" />.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor" /> to modify.</param>
		/// <param name="snapshotOffset">The snapshot offset.</param>
		/// <param name="predicate">A <see cref="Predicate{T}" /> for the before text.</param>
		private void AutoIndent(SyntaxEditor editor, TextSnapshotOffset snapshotOffset, Func<string, bool> predicate)
		{
			if (editor == null)
				throw new ArgumentNullException("editor");

			// Make sure offset isn't deleted AND isn't at the start of the text, since there's no need for reindenting
			if ((!snapshotOffset.IsDeleted) && (snapshotOffset.Offset > 0))
			{
				ITextSnapshotLine snapshotLine = snapshotOffset.Snapshot.Lines[snapshotOffset.Position.Line];

				// The non-whitespace start offset makes it easier relative to the change section
				int nonWhitespaceStartOffset = snapshotLine.FirstNonWhitespaceCharacterOffset;

				// Check the predicate
				if (predicate != null)
				{
					// This is the text from line start to the caret with leading whitespace
					// removed. For "    }" it is "}", so the predicate matches only when nothing
					// else precedes the typed character on the line.
					string beforeText = snapshotOffset.Snapshot.GetSubstring(new TextRange(snapshotLine.StartOffset, snapshotOffset.Offset)).TrimStart();
					if (!predicate(beforeText))
						return;
				}
				
				// Compare the snapshot line's current indent amount with the calculated one; this will determine if AutoIndent does anything
				int indentAmount = snapshotLine.IndentAmount;

				// The indent is computed at the first non-whitespace character. On a line holding
				// just the typed brace or label, the current token is that brace or keyword, not
				// the trailing text.
				int newIndentAmount = this.GetIndentAmount(new TextSnapshotOffset(snapshotOffset.Snapshot, nonWhitespaceStartOffset), indentAmount);
				// When the calculated indent equals the current one, no text change is made and no
				// undo entry is created.
				if (indentAmount != newIndentAmount)
				{
					// The new indent is built as tabs or spaces according to the document's
					// settings.
					string newIndentText = StringHelper.GetIndentText(editor.Document.AutoConvertTabsToSpaces, editor.Document.TabSize, newIndentAmount);

					// Replace the indent
					ITextChange autoIndentTextChange = snapshotOffset.Snapshot.CreateTextChange(TextChangeTypes.AutoIndent, new TextChangeOptions() { RetainSelection = true });
					// Only the leading whitespace is replaced, so the rest of the line is
					// untouched and the selection is kept by RetainSelection.
					autoIndentTextChange.ReplaceText(new TextRange(snapshotLine.StartOffset, nonWhitespaceStartOffset), newIndentText);

					autoIndentTextChange.Apply();
				}
			}
		}

		/// <summary>
		/// Returns the indent amount to use at the specified snapshot offset.
		/// </summary>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset" /> that represents the offset to be indented.</param>
		/// <param name="defaultAmount">The default indent amount to return if it's determined that it can't be calculated through this method.</param>
		/// <returns>The indent amount to use at the specified position.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override int GetIndentAmount(TextSnapshotOffset snapshotOffset, int defaultAmount)
		{
			// A deleted offset cannot be resolved, so the caller's amount is kept.
			if (snapshotOffset.IsDeleted)
				return defaultAmount;

			// Try to get a handle to an item as a ICodeDocument, which is needed before an IToken is accessible off of an ITextSnapshot
			var classifyingTextDocument = snapshotOffset.Snapshot.Document as ICodeDocument;
			// Tokens are only reachable through a code document; plain documents keep the default.
			if (classifyingTextDocument == null)
				return defaultAmount;

			ITextSnapshotReader reader = snapshotOffset.Snapshot.GetReader(snapshotOffset.Offset);
			if (reader == null)
				return defaultAmount;

			// Get the current token
			IToken currentToken = reader.Token;

			// The logic below requires that we're working at the start of the token.  There is at least one special case
			// with where the current token is an XML line break, and the caret is in the middle of that
			// token, and that token will span multiple lines.  In this situation an indent of zero is returned.
			if ((currentToken != null) && (currentToken.Id == CSharpTokenId.LineTerminator) && (!reader.IsAtTokenStart))
				return 0;

			// Position at the start of the token
			if (!reader.IsAtTokenStart)
				reader.GoToCurrentTokenStart();

			// These are taken before the open brace step moves the reader, so they describe the
			// original token.
			bool currentCharIsCloseCurlyBrace = (currentToken != null) && (currentToken.Id == CSharpTokenId.CloseCurlyBracket);
			bool currentCharIsOpenCurlyBrace = (currentToken != null) && (currentToken.Id == CSharpTokenId.OpenCurlyBracket);

			// If the current token is an open curly brace, skip to the previous token so that the open curly will be treated as any other
			// delimiter, i.e. requiring extra indenation
			if (currentCharIsOpenCurlyBrace)
			{
				// When the offset is on an open brace, the walk starts from the token before it.
				// That way the brace takes the indent of the statement that owns it, not one level
				// deeper.
				reader.GoToPreviousToken();
				currentToken = reader.Token;
			}

			int? unmatchedCloseBraceIndent = null;
			bool previousColonFound = false;
			bool previousElementWasContinuedGeneric = false;
			bool previousUnmatchedCloseBraceSearched = false;
			while (currentToken != null)
			{
				switch (currentToken.Id)
				{
					// Example with tab size 4: a brace line at indent 8 gives 12 for code inside
					// it, or 8 for the matching close brace.
					case CSharpTokenId.OpenCurlyBracket:
						// If the current character is a close curly brace, don't return the indent of the open curly brace because
						// we want to have it indented along with the close curly brace.
						if (currentCharIsCloseCurlyBrace)
							return reader.SnapshotLine.IndentAmount;

						// Otherwise, indent the code unconditionally since it's a new scope
						return reader.SnapshotLine.IndentAmount + classifyingTextDocument.TabSize
							+ (previousElementWasContinuedGeneric && !currentCharIsOpenCurlyBrace ? classifyingTextDocument.TabSize : 0);

					// After jumping to the matching open brace, the result is the indent of that
					// brace's line. This places code after a closed block at the block's level.
					case CSharpTokenId.CloseCurlyBracket:
						// In this case we found the end of the previous "scope" so the indent is the indentation of the
						// start of that scope
						reader.GoToPreviousMatchingTokenById(CSharpTokenId.CloseCurlyBracket, CSharpTokenId.OpenCurlyBracket);

						// If the current character is a close curly brace, don't return the indent of the open curly brace because
						// we want to have the close curly brace be at that same indent
						if (currentCharIsCloseCurlyBrace)
							return reader.SnapshotLine.IndentAmount;

						return reader.SnapshotLine.IndentAmount
							+ (previousElementWasContinuedGeneric && !currentCharIsOpenCurlyBrace ? classifyingTextDocument.TabSize : 0);

					// Bracketed groups are skipped whole so tokens inside them do not affect the
					// result.
					case CSharpTokenId.CloseSquareBracket:
						reader.GoToPreviousMatchingTokenById(CSharpTokenId.CloseSquareBracket, CSharpTokenId.OpenSquareBracket);
						break;

					// Parenthesized groups such as for or if conditions are skipped whole, so
					// semicolons inside them are not counted.
					case CSharpTokenId.CloseParenthesis:
						reader.GoToPreviousMatchingTokenById(CSharpTokenId.CloseParenthesis, CSharpTokenId.OpenParenthesis);
						break;

					case CSharpTokenId.SemiColon:
						// Only the nearest semicolon matters; earlier ones are ignored.
						if (previousUnmatchedCloseBraceSearched)
							break;

						// In this case, we have a line that doesn't end with { or }, so remember it and keep looking.  However, we only care about the
						// first one found
						previousUnmatchedCloseBraceSearched = true;
						// When a keyword line was already recorded after this semicolon, that line
						// is kept.
						if (previousElementWasContinuedGeneric)
							break;

						// This stores the line index, not an indent amount. The final return looks
						// the line up and reads its IndentAmount.
						unmatchedCloseBraceIndent = reader.SnapshotLine.Index;
						break;

					// A colon passed before reaching a case or default keyword means the offset is
					// in the label's body.
					case CSharpTokenId.Colon:
						// A label such as a case label was passed, so code after it gets an extra indent
						previousColonFound = true;
						break;

					case CSharpTokenId.Case:
					case CSharpTokenId.Default:
						// A default keyword is only a switch label when it's followed by a colon
						if (currentToken.Id == CSharpTokenId.Default)
						{
							// This peeks one token ahead to see whether a colon follows. It then
							// steps back so the search for the switch keyword starts from the
							// default token itself.
							reader.ReadToken();
							currentToken = reader.Token;
							bool isDefaultLabel = (currentToken != null) && (currentToken.Id == CSharpTokenId.Colon);
							reader.ReadTokenReverse();
							if (!isDefaultLabel)
								break;
						}

						// Indent relative to the switch statement
						reader.GoToPreviousTokenWithId(CSharpTokenId.Switch);
						// Example with the switch at indent 4 and tab size 4: a case label gets 8,
						// and code after the label's colon gets 12.
						return reader.SnapshotLine.IndentAmount
							+ (!currentCharIsOpenCurlyBrace ? classifyingTextDocument.TabSize : 0)
							+ (previousColonFound ? classifyingTextDocument.TabSize : 0);

					case CSharpTokenId.Do:
					case CSharpTokenId.For:
					case CSharpTokenId.Foreach:
					case CSharpTokenId.If:
					case CSharpTokenId.Lock:
					case CSharpTokenId.Using:
					case CSharpTokenId.While:
						// An open curly brace after a statement keyword stays at the keyword's indent
						if (currentCharIsOpenCurlyBrace)
							return reader.SnapshotLine.IndentAmount;

						// Ensure that the start of this token is before the beginning of where we're positioned
						if (currentToken.StartOffset >= snapshotOffset.Offset)
							break;

						// Otherwise, indent the embedded statement
						return reader.SnapshotLine.IndentAmount
							+ (previousUnmatchedCloseBraceSearched && !previousElementWasContinuedGeneric ? 0 : classifyingTextDocument.TabSize);

					default:
						// Remember the line of the first keyword found before any semicolon, since it most likely starts a statement
						// that continues onto the current line
						if ((!previousElementWasContinuedGeneric) && (!previousUnmatchedCloseBraceSearched) && (currentToken.StartOffset < snapshotOffset.Offset) && (CSharpTokenId.IsKeywordClassificationType(currentToken.Id)))
						{
							// The first keyword seen before any semicolon marks a statement
							// continuing onto this line. Its line gets one extra tab of indent.
							previousElementWasContinuedGeneric = true;
							unmatchedCloseBraceIndent = reader.SnapshotLine.Index;
						}
						break;
				}

				// Goto the previous token, checking to see if we're at the start of the snapshot
				if (!reader.GoToPreviousToken())
				{
					if (!reader.IsAtSnapshotStart)
						break;

					// Reaching the snapshot start with nothing decisive falls back to line 0's
					// indent. Stopping earlier without reaching the start leaves the value unset,
					// so defaultAmount is used.
					unmatchedCloseBraceIndent = 0;
					break;
				}

				currentToken = reader.Token;
			}

			// If we didn't find anything, use the default amount
			if (unmatchedCloseBraceIndent == null)
				return defaultAmount;

			// Just return the final value
			if (currentCharIsOpenCurlyBrace)
				return reader.Snapshot.Lines[unmatchedCloseBraceIndent.Value].IndentAmount;
			else
				return reader.Snapshot.Lines[unmatchedCloseBraceIndent.Value].IndentAmount
					+ (previousElementWasContinuedGeneric ? classifyingTextDocument.TabSize : 0);
		}

		/// <summary>
		/// Returns the mode of this indent provider.
		/// </summary>
		/// <value>The <see cref="IndentMode" /> of this instance.</value>
		public override IndentMode Mode
		{
			get
			{
				return IndentMode.Smart;
			}
		}

		/// <summary>
		/// Called when the text buffer is changed.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor" /> to use.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangedEventArgs" /> that contains the event data.</param>
		protected override void OnDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
		{
			if ((editor != null) && (!editor.Document.IsReadOnly) && (e != null))
			{
				switch (e.TypedText)
				{
					case "{":
					case "}":
						string typedText = e.TypedText;
						// The typed text is captured so the predicate matches a line whose only
						// non-whitespace text before the caret is this brace.
						AutoIndent(editor, new TextSnapshotOffset(e.NewSnapshot, e.TextChange.Operations[0].InsertionEndOffset), (string s) => s == typedText);
						break;

					case ":":
						AutoIndent(editor, new TextSnapshotOffset(e.NewSnapshot, e.TextChange.Operations[0].InsertionEndOffset),
							(string s) => (s == "default:") || s.StartsWith("case ", StringComparison.Ordinal));
						break;
				}
			}

			// Base logic
			base.OnDocumentTextChanged(editor, e);
		}

		/// <summary>
		/// Called when the text buffer is about to be changed.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor" /> to use.</param>
		/// <param name="e">The <see cref="EditorSnapshotChangingEventArgs" /> that contains the event data.</param>
		protected override void OnDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
		{
			base.OnDocumentTextChanging(editor, e);
		}
	}
}
