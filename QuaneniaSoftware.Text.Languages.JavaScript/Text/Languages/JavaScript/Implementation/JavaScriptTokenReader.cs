/*
 * Wraps the mergable token reader so the parser sees only significant tokens. Whitespace, line
 * terminators, line continuations and comments are read past until another token or the end of
 * input is reached.
 */
namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation
{
  using QuaneniaSoftware.Text.Lexing;
  using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

  public class JavaScriptTokenReader : MergableTokenReader
  {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Lexer")]
    public JavaScriptTokenReader(ITextBufferReader reader, IMergableLexer rootLexer)
      : base(reader, rootLexer)
    {
    }

    protected override IToken GetNextToken()
    {
      IToken token = base.GetNextToken();

      // Skip ignored tokens
      while (!this.IsAtEnd)
      {
        switch (token.Id)
        {
          case JavaScriptTokenId.Whitespace:
          case JavaScriptTokenId.LineTerminator:
          case JavaScriptTokenId.LineContinuation:
          case JavaScriptTokenId.CommentSingleLine:
          case JavaScriptTokenId.CommentMultiLine:
            token = base.GetNextToken();
            break;
          default:
            return token;
        }
      }
      
      // At the end of input, the last token read is returned even if it is one of the skipped
      // kinds.
      return token;
    }
  }
}
