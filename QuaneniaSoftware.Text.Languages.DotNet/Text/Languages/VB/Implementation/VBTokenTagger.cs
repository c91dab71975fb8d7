using System;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Tagging.Implementation;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {

	/// <summary>
	/// Classifies the tokens of VB code for highlighting.
	/// </summary>
	public class VBTokenTagger : TokenTagger {

		private IDotNetClassificationTypeProvider classificationTypeProvider;

		/// <summary>
		/// Initializes a new instance of the <see cref="VBTokenTagger"/> class.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> to tag.</param>
		/// <param name="classificationTypeProvider">The <see cref="IDotNetClassificationTypeProvider"/> that provides the classification types.</param>
		public VBTokenTagger(ICodeDocument document, IDotNetClassificationTypeProvider classificationTypeProvider) : base(document) {
			if (classificationTypeProvider == null)
				throw new ArgumentNullException("classificationTypeProvider");
			this.classificationTypeProvider = classificationTypeProvider;
		}

		/// <summary>
		/// Returns the classification type of a token.
		/// </summary>
		/// <param name="token">The <see cref="IToken"/> to classify.</param>
		/// <returns>The <see cref="IClassificationType"/>; or <c>null</c> for whitespace, punctuation and unknown tokens.</returns>
		public override IClassificationType ClassifyToken(IToken token) {
			if (token == null)
				return null;

			int tokenId = token.Id;
			if (VBTokenId.IsKeywordClassificationType(tokenId))
				return this.classificationTypeProvider.Keyword;
			if (VBTokenId.IsNumberClassificationType(tokenId))
				return this.classificationTypeProvider.Number;
			if (VBTokenId.IsOperatorClassificationType(tokenId))
				return this.classificationTypeProvider.Operator;
			if (VBTokenId.IsPreprocessorKeywordClassificationType(tokenId))
				return this.classificationTypeProvider.PreprocessorKeyword;
			if (VBTokenId.IsCommentClassificationType(tokenId))
				return this.classificationTypeProvider.Comment;
			if (VBTokenId.IsStringClassificationType(tokenId))
				return this.classificationTypeProvider.String;

			switch (tokenId) {
				case VBTokenId.Identifier:
					return this.classificationTypeProvider.Identifier;
				case VBTokenId.DocumentationCommentDelimiter:
				case VBTokenId.DocumentationCommentText:
					return this.classificationTypeProvider.XmlDocumentationComment;
				case VBTokenId.DocumentationCommentTag:
					return this.classificationTypeProvider.XmlDocumentationTag;
				case VBTokenId.XmlLiteral:
					return this.classificationTypeProvider.VBXmlLiteral;
			}
			return null;
		}

	}

}
