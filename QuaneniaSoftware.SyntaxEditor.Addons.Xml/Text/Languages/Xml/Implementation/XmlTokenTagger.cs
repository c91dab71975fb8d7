using System;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {

	/// <summary>
	/// Implements a <see cref="TokenTagger"/> that classifies the tokens of an <see cref="XmlLexer"/>.
	/// </summary>
	public class XmlTokenTagger : TokenTagger {

		private IXmlClassificationTypeProvider classificationTypeProvider;

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlTokenTagger"/> class.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> whose tokens are tagged.</param>
		/// <param name="classificationTypeProvider">The <see cref="IXmlClassificationTypeProvider"/> that provides the classification types.</param>
		public XmlTokenTagger(ICodeDocument document, IXmlClassificationTypeProvider classificationTypeProvider)
			: base(document) {
			if (classificationTypeProvider == null)
				throw new ArgumentNullException("classificationTypeProvider");
			this.classificationTypeProvider = classificationTypeProvider;
		}

		/// <summary>
		/// Gets a value indicating the IClassificationType for the specified IToken.
		/// </summary>
		/// <param name="token">The IToken to be classified.</param>
		/// <returns>The IClassificationType for the token; otherwise, null.</returns>
		public override IClassificationType ClassifyToken(IToken token) {
			if (token == null)
				return null;

			switch (token.Id) {
				case XmlTokenId.Entity:
					return this.classificationTypeProvider.XmlEntity;
				case XmlTokenId.EndTagStartDelimiter:
				case XmlTokenId.StartTagStartDelimiter:
				case XmlTokenId.StartTagStart:
				case XmlTokenId.StartTagEnd:
				case XmlTokenId.StartTagNextTagStartDelimiter:
				case XmlTokenId.EndTagStart:
				case XmlTokenId.EndTagEnd:
				case XmlTokenId.ProcessingInstructionStart:
				case XmlTokenId.ProcessingInstructionEnd:
				case XmlTokenId.DeclarationStart:
				case XmlTokenId.DeclarationEnd:
				case XmlTokenId.CDataStart:
				case XmlTokenId.CDataEnd:
				case XmlTokenId.DocTypeDeclarationStart:
				case XmlTokenId.DocTypeDeclarationEnd:
				case XmlTokenId.DocTypeDeclarationInternalSubsetStart:
				case XmlTokenId.DocTypeDeclarationInternalSubsetEnd:
					return this.classificationTypeProvider.XmlDelimiter;
				case XmlTokenId.StartTagName:
				case XmlTokenId.EndTagText:
					return this.classificationTypeProvider.XmlName;
				case XmlTokenId.StartTagAttributeName:
					return this.classificationTypeProvider.XmlAttribute;
				case XmlTokenId.StartTagAttributeValueText:
				case XmlTokenId.StartTagAttributeValueStart:
				case XmlTokenId.StartTagAttributeValueEnd:
					return this.classificationTypeProvider.XmlAttributeValue;
				case XmlTokenId.CommentText:
				case XmlTokenId.CommentStart:
				case XmlTokenId.CommentEnd:
					return this.classificationTypeProvider.XmlComment;
				case XmlTokenId.ProcessingInstructionText:
					return this.classificationTypeProvider.XmlProcessingInstruction;
				case XmlTokenId.DeclarationText:
					return this.classificationTypeProvider.XmlDeclaration;
				case XmlTokenId.CDataText:
					return this.classificationTypeProvider.XmlCDataSection;
				default:
					return null;
			}
		}

	}

}
