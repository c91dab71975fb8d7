using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {

	/// <summary>
	/// Reads the tokens of C# code for the parser: whitespace, comments, documentation comments and preprocessor
	/// directives are skipped, and <c>#region</c>/<c>#endregion</c> pairs are collected as preprocessor directives.
	/// </summary>
	public class CSharpTokenReader : MergableTokenReader {

		private int lastDirectiveOffset = -1;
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

				if (token.LexicalStateId == CSharpLexicalStateId.Preprocessor) {
					if (token.Id == CSharpTokenId.PreprocessorKeyword)
						this.OnDirective(token);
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
				return token;
			}
		}

		/// <summary>
		/// Records a region when its directive is read for the first time (look-ahead reads tokens again).
		/// </summary>
		private void OnDirective(IToken token) {
			if (token.StartOffset <= this.lastDirectiveOffset)
				return;
			this.lastDirectiveOffset = token.StartOffset;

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
