using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Provides an indent provider for languages whose blocks are delimited by curly braces (and optionally square
	/// braces): a line is indented one tab size further than the line of the unmatched open brace before it, and a
	/// typed close brace that starts its line is moved back to the indent of the line of its open brace.
	/// </summary>
	/// <remarks>
	/// The token IDs of the braces are set by the derived class. The provider is registered as the language's
	/// <see cref="IIndentProvider"/>; the editor finds it as an <see cref="IEditorDocumentTextChangeEventSink"/> among the
	/// language's services.
	/// </remarks>
	public class DelimiterIndentProvider : IIndentProvider, IEditorDocumentTextChangeEventSink {

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region NON-PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Re-indents the line of a typed close brace, when the brace is the first non-whitespace character of the line.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor"/> in which the brace was typed.</param>
		/// <param name="snapshotOffset">The offset just after the typed brace.</param>
		private void AutoIndentCloseBrace(SyntaxEditor editor, TextSnapshotOffset snapshotOffset) {
			ITextSnapshotLine snapshotLine = snapshotOffset.Snapshot.Lines[snapshotOffset.Position.Line];
			int nonWhitespaceStartOffset = snapshotLine.FirstNonWhitespaceCharacterOffset;
			if (nonWhitespaceStartOffset != snapshotOffset.Offset - 1)
				return;

			int indentAmount = snapshotLine.IndentAmount;
			int newIndentAmount = this.GetIndentAmount(new TextSnapshotOffset(snapshotOffset.Snapshot, nonWhitespaceStartOffset), indentAmount);
			if (indentAmount != newIndentAmount) {
				string newIndentText = StringHelper.GetIndentText(editor.Document.AutoConvertTabsToSpaces, editor.Document.TabSize, newIndentAmount);
				ITextChange textChange = snapshotOffset.Snapshot.CreateTextChange(TextChangeTypes.AutoIndent, new TextChangeOptions() { RetainSelection = true });
				textChange.ReplaceText(new TextRange(snapshotLine.StartOffset, nonWhitespaceStartOffset), newIndentText);
				textChange.Apply();
			}
		}

		/// <summary>
		/// Returns whether the specified token ID is a close brace that the provider handles.
		/// </summary>
		/// <param name="tokenId">The token ID.</param>
		/// <returns><c>true</c> if the token ID is a handled close brace; otherwise, <c>false</c>.</returns>
		private bool IsCloseBrace(int tokenId) {
			return (tokenId == this.CloseCurlyBraceTokenId) || ((this.CanAutoIndentSquareBraces) && (tokenId == this.CloseSquareBraceTokenId));
		}

		/// <summary>
		/// Notifies the provider that the document text has changed.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor"/> that made the change.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that contains the event data.</param>
		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
			this.OnDocumentTextChanged(editor, e);
		}

		/// <summary>
		/// Notifies the provider that the document text is about to change.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor"/> that makes the change.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangingEventArgs"/> that contains the event data.</param>
		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {
			this.OnDocumentTextChanging(editor, e);
		}

		/// <summary>
		/// Called when the document text has changed; a typed close brace that starts its line is re-indented.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor"/> that made the change.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that contains the event data.</param>
		protected virtual void OnDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
			if ((editor == null) || (editor.Document.IsReadOnly) || (e == null))
				return;

			switch (e.TypedText) {
				case "}":
					this.AutoIndentCloseBrace(editor, new TextSnapshotOffset(e.NewSnapshot, e.TextChange.Operations[0].InsertionEndOffset));
					break;
				case "]":
					if (this.CanAutoIndentSquareBraces)
						this.AutoIndentCloseBrace(editor, new TextSnapshotOffset(e.NewSnapshot, e.TextChange.Operations[0].InsertionEndOffset));
					break;
			}
		}

		/// <summary>
		/// Called when the document text is about to change.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor"/> that makes the change.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangingEventArgs"/> that contains the event data.</param>
		protected virtual void OnDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {}

		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Gets or sets whether square braces are indented like curly braces.
		/// </summary>
		/// <value><c>true</c> if square braces are indented like curly braces; otherwise, <c>false</c>.</value>
		public bool CanAutoIndentSquareBraces { get; set; }

		/// <summary>
		/// Gets or sets the token ID of a close curly brace.
		/// </summary>
		/// <value>The token ID of a close curly brace.</value>
		public int CloseCurlyBraceTokenId { get; set; }

		/// <summary>
		/// Gets or sets the token ID of a close square brace.
		/// </summary>
		/// <value>The token ID of a close square brace.</value>
		public int CloseSquareBraceTokenId { get; set; }

		/// <summary>
		/// Returns the indent amount for the line whose first non-whitespace character is at the specified offset: the
		/// indent of the line of the unmatched open brace before it, plus the tab size unless the line starts with the
		/// matching close brace.
		/// </summary>
		/// <param name="snapshotOffset">The offset of the first non-whitespace character of the line.</param>
		/// <param name="defaultAmount">The indent amount to use when no open brace is found.</param>
		/// <returns>The indent amount, in columns.</returns>
		public virtual int GetIndentAmount(TextSnapshotOffset snapshotOffset, int defaultAmount) {
			if (snapshotOffset.IsDeleted)
				return defaultAmount;
			ICodeDocument document = snapshotOffset.Snapshot.Document as ICodeDocument;
			if (document == null)
				return defaultAmount;

			ITextSnapshotReader reader = snapshotOffset.Snapshot.GetReader(snapshotOffset.Offset);
			IToken token = reader.Token;
			bool lineStartsWithCloseBrace = (token != null) && (token.StartOffset == snapshotOffset.Offset) && (this.IsCloseBrace(token.Id));
			if (!reader.IsAtTokenStart)
				reader.GoToCurrentTokenStart();

			// Walk back over the tokens before the line, skipping every matched brace pair
			while (reader.GoToPreviousToken()) {
				token = reader.Token;
				if (token == null)
					break;

				if (token.Id == this.CloseCurlyBraceTokenId)
					reader.GoToPreviousMatchingTokenById(this.CloseCurlyBraceTokenId, this.OpenCurlyBraceTokenId);
				else if ((this.CanAutoIndentSquareBraces) && (token.Id == this.CloseSquareBraceTokenId))
					reader.GoToPreviousMatchingTokenById(this.CloseSquareBraceTokenId, this.OpenSquareBraceTokenId);
				else if ((token.Id == this.OpenCurlyBraceTokenId) || ((this.CanAutoIndentSquareBraces) && (token.Id == this.OpenSquareBraceTokenId)))
					return reader.SnapshotLine.IndentAmount + (lineStartsWithCloseBrace ? 0 : document.TabSize);
			}

			return defaultAmount;
		}

		/// <summary>
		/// Gets the <see cref="IndentMode"/> of the provider.
		/// </summary>
		/// <value><see cref="IndentMode.Smart"/>.</value>
		public virtual IndentMode Mode {
			get {
				return IndentMode.Smart;
			}
		}

		/// <summary>
		/// Gets or sets the token ID of an open curly brace.
		/// </summary>
		/// <value>The token ID of an open curly brace.</value>
		public int OpenCurlyBraceTokenId { get; set; }

		/// <summary>
		/// Gets or sets the token ID of an open square brace.
		/// </summary>
		/// <value>The token ID of an open square brace.</value>
		public int OpenSquareBraceTokenId { get; set; }

		#endregion

	}

}
