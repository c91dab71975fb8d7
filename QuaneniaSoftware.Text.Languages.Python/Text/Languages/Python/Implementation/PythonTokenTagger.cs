using System;

using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {

  /// <summary>
  /// Implements an <see cref="TokenTagger{ITokenTag}">TokenTagger&lt;ClassificationTag&gt;</see> that tags tokens in a <see cref="PythonParser">PythonParser</see>.
  /// </summary>
  public class PythonTokenTagger : TokenTagger {

    // Fields
    private IPythonClassificationTypeProvider classificationTypeProvider;

    /// <summary>
    /// Initializes a new instance of the <see cref="PythonTokenTagger"/> class.
    /// </summary>
    public PythonTokenTagger(ICodeDocument document, IPythonClassificationTypeProvider classificationTypeProvider)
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
    public override IClassificationType ClassifyToken(QuaneniaSoftware.Text.Lexing.IToken token) {
      if (token != null) {
        int tokenId = token.Id;
        // The id ranges tested here do not overlap. Operators, punctuation, whitespace, Indent and
        // Dedent fall through unclassified.
        if (PythonTokenId.IsKeywordClassificationType(tokenId))
          return this.classificationTypeProvider.Keyword;
        else if (PythonTokenId.IsIdentifierClassificationType(tokenId))
          return this.classificationTypeProvider.Identifier;
        else if (PythonTokenId.IsCommentClassificationType(tokenId))
          return this.classificationTypeProvider.Comment;
        else if (PythonTokenId.IsStringClassificationType(tokenId))
          return this.classificationTypeProvider.String;
        else if (PythonTokenId.IsNumberClassificationType(tokenId))
          return this.classificationTypeProvider.Number;
        else if (PythonTokenId.IsPythonSystemIdentifierClassificationType(tokenId))
          return this.classificationTypeProvider.PythonSystemIdentifier;
      }
      // Null means no classification, for a null token as well as for unlisted ids.
      return null;
    }
  }
}
