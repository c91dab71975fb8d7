using System;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Tagging.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {

	/// <summary>
	/// Classifies the tokens of C# code for highlighting.
	/// </summary>
	public class CSharpTokenTagger : TokenTagger {

		private IDotNetClassificationTypeProvider classificationTypeProvider;

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpTokenTagger"/> class.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> to tag.</param>
		/// <param name="classificationTypeProvider">The <see cref="IDotNetClassificationTypeProvider"/> that provides the classification types.</param>
		public CSharpTokenTagger(ICodeDocument document, IDotNetClassificationTypeProvider classificationTypeProvider) : base(document) {
			if (classificationTypeProvider == null)
				throw new ArgumentNullException("classificationTypeProvider");
			this.classificationTypeProvider = classificationTypeProvider;
		}

		/// <summary>
		/// Returns the classification type of a token.
		/// </summary>
		/// <param name="token">The <see cref="IToken"/> to classify.</param>
		/// <returns>The <see cref="IClassificationType"/>; or <c>null</c> for whitespace, preprocessor text and unknown tokens.</returns>
		public override IClassificationType ClassifyToken(IToken token) {
			if (token == null)
				return null;

			int tokenId = token.Id;
			if (CSharpTokenId.IsKeywordClassificationType(tokenId))
				return this.classificationTypeProvider.Keyword;
			if (CSharpTokenId.IsNumberClassificationType(tokenId))
				return this.classificationTypeProvider.Number;
			if (CSharpTokenId.IsOperatorClassificationType(tokenId))
				return this.classificationTypeProvider.Operator;
			if (CSharpTokenId.IsPreprocessorKeywordClassificationType(tokenId))
				return this.classificationTypeProvider.PreprocessorKeyword;

			switch (tokenId) {
				case CSharpTokenId.Identifier:
					return this.classificationTypeProvider.Identifier;
				case CSharpTokenId.EndOfLineComment:
				case CSharpTokenId.MultiLineComment:
					return this.classificationTypeProvider.Comment;
				case CSharpTokenId.DocumentationCommentDelimiter:
				case CSharpTokenId.DocumentationCommentText:
					return this.classificationTypeProvider.XmlDocumentationComment;
				case CSharpTokenId.DocumentationCommentTag:
					return this.classificationTypeProvider.XmlDocumentationTag;
				case CSharpTokenId.CharacterLiteral:
				case CSharpTokenId.StringLiteral:
					return this.classificationTypeProvider.String;
				case CSharpTokenId.VerbatimStringLiteral:
					return this.classificationTypeProvider.CSharpVerbatimString;
				case CSharpTokenId.WhiteSpace:
				case CSharpTokenId.LineTerminator:
					return null;
			}

			// The whitespace of a documentation comment is part of the comment
			if (token.LexicalStateId == CSharpLexicalStateId.DocumentationComment)
				return this.classificationTypeProvider.XmlDocumentationComment;
			return null;
		}

	}

}
