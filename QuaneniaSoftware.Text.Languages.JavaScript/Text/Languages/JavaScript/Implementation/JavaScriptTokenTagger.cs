/*
 * Maps each lexed token ID to a classification from the injected provider by testing the ID ranges
 * on JavaScriptTokenId in a fixed order. A null token yields null, and so does any ID outside the
 * keyword, identifier, comment, string and number ranges, such as an operator or punctuation.
 */
namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation
{
  using QuaneniaSoftware.Text.Implementation;
  using QuaneniaSoftware.Text.Lexing;
  using QuaneniaSoftware.Text.Tagging;
  using QuaneniaSoftware.Text.Tagging.Implementation;
  using System;

  public class JavaScriptTokenTagger : TokenTagger
  {
    private IJavaScriptClassificationTypeProvider classificationTypeProvider;

    public JavaScriptTokenTagger(ICodeDocument document, IJavaScriptClassificationTypeProvider classificationTypeProvider)
      : base(document)
    {
      // The provider is required here so ClassifyToken can use it without null checks.
      if (classificationTypeProvider == null) throw new ArgumentNullException("classificationTypeProvider");
      this.classificationTypeProvider = classificationTypeProvider;
    }

    public override IClassificationType ClassifyToken(IToken token)
    {
      if (token != null)
      {
        int id = token.Id;

        if (JavaScriptTokenId.IsKeywordClassificationType(id))
          return this.classificationTypeProvider.Keyword;

        if (JavaScriptTokenId.IsIdentifierClassificationType(id))
          return this.classificationTypeProvider.Identifier;

        if (JavaScriptTokenId.IsCommentClassificationType(id))
          return this.classificationTypeProvider.Comment;

        if (JavaScriptTokenId.IsStringClassificationType(id))
          return this.classificationTypeProvider.String;

        // Number covers LiteralDecimalInteger plus the range from the hexadecimal integer ID to
        // the real ID, skipping the double-quote string ID between them.
        if (JavaScriptTokenId.IsNumberClassificationType(id))
          return this.classificationTypeProvider.Number;
      }
      return null;
    }
  }
}
