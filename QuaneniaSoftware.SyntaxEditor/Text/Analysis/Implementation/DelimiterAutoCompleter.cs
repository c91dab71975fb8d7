namespace QuaneniaSoftware.Text.Analysis.Implementation {

	using QuaneniaSoftware.Text.Implementation;
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;

	/// <summary>
	/// Represents a language service that completes a typed open delimiter (a brace, parenthesis, square brace or
	/// quote) by inserting its close delimiter after the caret.
	/// </summary>
	/// <remarks>
	/// A delimiter is completed only when the lexer gives the typed character the token ID set for it, so that, for
	/// example, a parenthesis typed inside a comment or a quote that ends a string is left alone. The editor finds the
	/// completer as an <see cref="IEditorDocumentTextChangeEventSink"/> among the language's services.
	/// </remarks>
	public class DelimiterAutoCompleter : IEditorDocumentTextChangeEventSink {

		/// <summary>
		/// Gets or sets whether single quotes are completed.
		/// </summary>
		/// <value><c>true</c> if single quotes are completed; otherwise, <c>false</c>.</value>
		public bool CanCompleteSingleQuotes { get; set; }

		/// <summary>
		/// Returns the close delimiter of a typed text, when the text is an open delimiter that is completed and its
		/// token has the ID set for it.
		/// </summary>
		/// <param name="typedText">The typed text.</param>
		/// <param name="token">The token of the typed character.</param>
		/// <returns>The close delimiter, or <c>null</c>.</returns>
		private string GetCloseDelimiter(string typedText, IToken token) {
			int? tokenId;
			string closeDelimiter;
			switch (typedText) {
				case "{":
					tokenId = this.OpenCurlyBraceTokenId;
					closeDelimiter = "}";
					break;
				case "(":
					tokenId = this.OpenParenthesisTokenId;
					closeDelimiter = ")";
					break;
				case "[":
					tokenId = this.OpenSquareBraceTokenId;
					closeDelimiter = "]";
					break;
				case "\"":
					tokenId = this.OpenDoubleQuoteTokenId;
					closeDelimiter = "\"";
					break;
				case "'":
					tokenId = (this.CanCompleteSingleQuotes ? this.OpenSingleQuoteTokenId : null);
					closeDelimiter = "'";
					break;
				default:
					return null;
			}
			return ((tokenId.HasValue) && (token != null) && (token.Id == tokenId.Value) ? closeDelimiter : null);
		}

		/// <summary>
		/// Notifies the completer that the document text has changed.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor"/> that made the change.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that contains the event data.</param>
		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanged(UI.Xaml.Controls.SyntaxEditor.SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
			this.OnDocumentTextChanged(editor, e);
		}

		/// <summary>
		/// Notifies the completer that the document text is about to change.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor"/> that makes the change.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangingEventArgs"/> that contains the event data.</param>
		void IEditorDocumentTextChangeEventSink.NotifyDocumentTextChanging(UI.Xaml.Controls.SyntaxEditor.SyntaxEditor editor, EditorSnapshotChangingEventArgs e) {}

		/// <summary>
		/// Called when the document text has changed; when the editor allows it, a typed open delimiter is completed
		/// with its close delimiter, and the caret stays between the two.
		/// </summary>
		/// <param name="editor">The <see cref="SyntaxEditor"/> that made the change.</param>
		/// <param name="e">An <see cref="EditorSnapshotChangedEventArgs"/> that contains the event data.</param>
		protected virtual void OnDocumentTextChanged(UI.Xaml.Controls.SyntaxEditor.SyntaxEditor editor, EditorSnapshotChangedEventArgs e) {
			if ((editor == null) || (e == null) || (!editor.IsDelimiterAutoCompleteEnabled) || (editor.Document.IsReadOnly) || (string.IsNullOrEmpty(e.TypedText)))
				return;

			int offset = e.TextChange.Operations[0].InsertionEndOffset;
			IToken token = e.NewSnapshot.GetReader(offset - 1).Token;
			if ((token == null) || (token.StartOffset != offset - 1))
				return;

			string closeDelimiter = this.GetCloseDelimiter(e.TypedText, token);
			if (closeDelimiter != null) {
				ITextChange textChange = e.NewSnapshot.CreateTextChange(TextChangeTypes.AutoComplete, new TextChangeOptions() { RetainSelection = true });
				textChange.InsertText(offset, closeDelimiter);
				textChange.Apply();
			}
		}

		/// <summary>
		/// Gets or sets the token ID of an open curly brace.
		/// </summary>
		/// <value>The token ID, or <c>null</c> if curly braces are not completed.</value>
		public int? OpenCurlyBraceTokenId { get; set; }

		/// <summary>
		/// Gets or sets the token ID of an opening double quote.
		/// </summary>
		/// <value>The token ID, or <c>null</c> if double quotes are not completed.</value>
		public int? OpenDoubleQuoteTokenId { get; set; }

		/// <summary>
		/// Gets or sets the token ID of an open parenthesis.
		/// </summary>
		/// <value>The token ID, or <c>null</c> if parentheses are not completed.</value>
		public int? OpenParenthesisTokenId { get; set; }

		/// <summary>
		/// Gets or sets the token ID of an opening single quote.
		/// </summary>
		/// <value>The token ID, or <c>null</c> if single quotes are not completed.</value>
		public int? OpenSingleQuoteTokenId { get; set; }

		/// <summary>
		/// Gets or sets the token ID of an open square brace.
		/// </summary>
		/// <value>The token ID, or <c>null</c> if square braces are not completed.</value>
		public int? OpenSquareBraceTokenId { get; set; }
	}
}
