using System;
using System.Collections.Generic;
using System.Text;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {

	/// <summary>
	/// Reads the tokens of C# code for the parser: whitespace, comments, documentation comments and preprocessor directives
	/// are skipped; <c>#region</c>/<c>#endregion</c> pairs are collected as preprocessor directives, and documentation
	/// comments by the offset of the token that follows them.
	/// </summary>
	public class CSharpTokenReader : MergableTokenReader {

		private Dictionary<int, DocumentationComment> documentationComments = new Dictionary<int, DocumentationComment>();
		private StringBuilder documentationCommentText;
		private DocumentationComment pendingDocumentationComment;
		private int lastTokenOffset = -1;
		private List<PreprocessorDirective> preprocessorDirectives = new List<PreprocessorDirective>();
		private ITextBufferReader reader;
		private Stack<int> regionStartOffsets = new Stack<int>();

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpTokenReader"/> class.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/> to read from.</param>
		/// <param name="rootLexer">The root lexer.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Lexer")]
		public CSharpTokenReader(ITextBufferReader reader, IMergableLexer rootLexer) : base(reader, rootLexer) {
			this.reader = reader;
		}

		/// <summary>
		/// Gets the documentation comments read so far, by the offset of the first token after each.
		/// </summary>
		/// <value>The <see cref="DocumentationComment"/> nodes, whose text is the XML of the comment's lines.</value>
		public IDictionary<int, DocumentationComment> DocumentationComments {
			get { return this.documentationComments; }
		}

		/// <summary>
		/// Gets the preprocessor directives read so far: the regions, each from its <c>#region</c> to its <c>#endregion</c>.
		/// </summary>
		/// <value>The list of <see cref="PreprocessorDirective"/> nodes.</value>
		public IList<PreprocessorDirective> PreprocessorDirectives {
			get { return this.preprocessorDirectives; }
		}

		/// <summary>
		/// Returns the next significant token.
		/// </summary>
		/// <returns>The next <see cref="IToken"/>; at the end a token with id <c>-1</c>.</returns>
		protected override IToken GetNextToken() {
			while (true) {
				IToken token = base.GetNextToken();
				if ((token == null) || (token.Id == -1))
					return token;

				// Look-ahead reads tokens again; each is recorded when read for the first time
				bool isFirstRead = (token.StartOffset > this.lastTokenOffset);
				if (isFirstRead)
					this.lastTokenOffset = token.StartOffset;

				if (token.LexicalStateId == CSharpLexicalStateId.Preprocessor) {
					if ((token.Id == CSharpTokenId.PreprocessorKeyword) && isFirstRead)
						this.OnDirective(token);
					continue;
				}

				if (token.LexicalStateId == CSharpLexicalStateId.DocumentationComment) {
					if (isFirstRead)
						this.OnDocumentationCommentToken(token);
					continue;
				}

				switch (token.Id) {
					case CSharpTokenId.WhiteSpace:
					case CSharpTokenId.LineTerminator:
					case CSharpTokenId.EndOfLineComment:
					case CSharpTokenId.MultiLineComment:
					case CSharpTokenId.DocumentationCommentDelimiter:
					case CSharpTokenId.DocumentationCommentTag:
					case CSharpTokenId.DocumentationCommentText:
						continue;
				}

				if (isFirstRead && (this.pendingDocumentationComment != null)) {
					this.pendingDocumentationComment.Text = this.documentationCommentText.ToString();
					this.documentationComments[token.StartOffset] = this.pendingDocumentationComment;
					this.pendingDocumentationComment = null;
				}
				return token;
			}
		}

		/// <summary>
		/// Adds a token of a documentation comment line to the comment being read: consecutive lines form one comment.
		/// </summary>
		private void OnDocumentationCommentToken(IToken token) {
			if (token.Id == CSharpTokenId.DocumentationCommentDelimiter) {
				if (this.pendingDocumentationComment == null) {
					this.pendingDocumentationComment = new DocumentationComment() { StartOffset = token.StartOffset };
					this.documentationCommentText = new StringBuilder();
				}
				else
					this.documentationCommentText.Append('\n');
				this.pendingDocumentationComment.EndOffset = token.EndOffset;
			}
			else if ((token.Id != CSharpTokenId.LineTerminator) && (this.pendingDocumentationComment != null)) {
				this.documentationCommentText.Append(this.reader.GetSubstring(token.StartOffset, token.Length));
				this.pendingDocumentationComment.EndOffset = token.EndOffset;
			}
		}

		/// <summary>
		/// Records a region.
		/// </summary>
		private void OnDirective(IToken token) {
			// The directive starts at its '#'
			int hashOffset = token.StartOffset;
			while ((hashOffset > 0) && (this.reader.GetSubstring(hashOffset - 1, 1) != "#"))
				hashOffset--;
			hashOffset = Math.Max(0, hashOffset - 1);

			switch (this.reader.GetSubstring(token.StartOffset, token.Length)) {
				case "region":
					this.regionStartOffsets.Push(hashOffset);
					break;
				case "endregion":
					if (this.regionStartOffsets.Count > 0) {
						RegionPreprocessorDirective directive = new RegionPreprocessorDirective();
						directive.StartOffset = this.regionStartOffsets.Pop();
						directive.EndOffset = token.EndOffset;
						this.preprocessorDirectives.Add(directive);
					}
					break;
			}
		}

	}

}
