using System;
using System.Collections.Generic;
using System.Text;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {

	/// <summary>
	/// Represents the token reader of the VB parser: it skips whitespace, line continuations and comments, collects the
	/// preprocessor directives and keeps the documentation comment that precedes a declaration.
	/// </summary>
	public class VBTokenReader : MergableTokenReader {

		private StringBuilder documentationCommentText;
		private Stack<DocumentationComment> documentationCommentStack = new Stack<DocumentationComment>();
		private int documentationCommentEndOffset;
		private int? documentationCommentStartOffset;
		private int lastDirectiveOffset = -1;
		private int lastDocumentationCommentOffset = -1;
		private List<PreprocessorDirective> preprocessorDirectives = new List<PreprocessorDirective>();
		private ITextBufferReader reader;
		private Stack<int> regionStartOffsets = new Stack<int>();

		/// <summary>
		/// Initializes a new instance of the <see cref="VBTokenReader"/> class.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/> to read from.</param>
		/// <param name="rootLexer">The VB lexer.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Lexer")]
		public VBTokenReader(ITextBufferReader reader, IMergableLexer rootLexer) : base(reader, rootLexer) {
			this.reader = reader;
		}

		/// <summary>
		/// Gets the preprocessor directives read so far (the <c>#Region</c> blocks).
		/// </summary>
		public IList<PreprocessorDirective> PreprocessorDirectives {
			get { return this.preprocessorDirectives; }
		}

		/// <summary>
		/// Returns the next significant token.
		/// </summary>
		/// <returns>The next <see cref="IToken"/>.</returns>
		protected override IToken GetNextToken() {
			while (true) {
				IToken token = base.GetNextToken();
				if ((token == null) || (token.Id == VBTokenId.EndOfStream))
					return token;

				if (token.LexicalStateId == VBLexicalStateId.DocumentationComment) {
					if ((token.Id == VBTokenId.DocumentationCommentTag) || (token.Id == VBTokenId.DocumentationCommentText))
						this.OnDocumentationCommentToken(token);
					else if ((token.Id == VBTokenId.DocumentationCommentDelimiter) && (token.StartOffset > this.lastDocumentationCommentOffset) && (this.documentationCommentStartOffset == null))
						this.documentationCommentStartOffset = token.StartOffset;
					else if ((token.Id == VBTokenId.LineTerminator) && (token.StartOffset > this.lastDocumentationCommentOffset) && (this.documentationCommentText != null)) {
						this.lastDocumentationCommentOffset = token.StartOffset;
						this.documentationCommentText.Append('\n');
					}
					continue;
				}
				if (token.LexicalStateId == VBLexicalStateId.PreprocessorDirective) {
					if (token.Id == VBTokenId.PreprocessorDirective)
						this.OnDirective(token);
					continue;
				}

				switch (token.Id) {
					case VBTokenId.Whitespace:
					case VBTokenId.LineContinuation:
					case VBTokenId.SingleLineComment:
					case VBTokenId.RemComment:
						continue;
				}
				return token;
			}
		}

		private void OnDocumentationCommentToken(IToken token) {
			// Look-ahead may read a token more than once
			if (token.StartOffset <= this.lastDocumentationCommentOffset)
				return;
			this.lastDocumentationCommentOffset = token.StartOffset;
			if (this.documentationCommentText == null)
				this.documentationCommentText = new StringBuilder();
			this.documentationCommentText.Append(this.reader.GetSubstring(token.StartOffset, token.Length));
			this.documentationCommentEndOffset = token.EndOffset;
		}

		private void OnDirective(IToken token) {
			if (token.StartOffset <= this.lastDirectiveOffset)
				return;
			this.lastDirectiveOffset = token.StartOffset;

			string text = this.reader.GetSubstring(token.StartOffset, token.Length).Substring(1).Trim();
			if (text.StartsWith("Region", StringComparison.OrdinalIgnoreCase))
				this.regionStartOffsets.Push(token.StartOffset);
			else if (text.StartsWith("End", StringComparison.OrdinalIgnoreCase) && text.Substring(3).Trim().StartsWith("Region", StringComparison.OrdinalIgnoreCase)) {
				if (this.regionStartOffsets.Count > 0) {
					RegionPreprocessorDirective directive = new RegionPreprocessorDirective();
					directive.StartOffset = this.regionStartOffsets.Pop();
					directive.EndOffset = token.EndOffset;
					this.preprocessorDirectives.Add(directive);
				}
			}
		}

		/// <summary>
		/// Moves the pending documentation comment onto a stack, where <see cref="PopDocumentationComment"/> takes it
		/// once the declaration it precedes has been built.
		/// </summary>
		public void PushDocumentationComment() {
			DocumentationComment comment = null;
			if (this.documentationCommentText != null)
				comment = new DocumentationComment() { Text = this.documentationCommentText.ToString(), StartOffset = this.documentationCommentStartOffset, EndOffset = this.documentationCommentEndOffset };
			this.documentationCommentStack.Push(comment);
			this.documentationCommentText = null;
			this.documentationCommentStartOffset = null;
		}

		/// <summary>
		/// Takes the documentation comment that the last <see cref="PushDocumentationComment"/> saved.
		/// </summary>
		/// <returns>The <see cref="DocumentationComment"/>; or <c>null</c> if there is none.</returns>
		public DocumentationComment PopDocumentationComment() {
			return (this.documentationCommentStack.Count > 0 ? this.documentationCommentStack.Pop() : null);
		}

		/// <summary>
		/// Drops the pending documentation comment, which belongs to no declaration.
		/// </summary>
		public void ReapDocumentationComment() {
			this.documentationCommentText = null;
			this.documentationCommentStartOffset = null;
		}

	}

}
