using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt
{
  /// <summary>
  /// Every tag is built from CodeDelimiter, with "$" used when it is null. With a null delimiter
  /// the end tag is "$end$", the selected tag is "$selected$" and the escaped delimiter is "$$".
  /// </summary>
  internal static class CodeSnippetExtensions
  {
    /// <summary>
    /// Returns the end tag of a code snippet.
    /// </summary>
    /// <param name="codeSnippet">The code snippet's end tag to retrieve.</param>
    public static string GetEndTag(this ICodeSnippet codeSnippet)
    {
      if (codeSnippet == null)
        throw new ArgumentNullException("codeSnippet");
      
      // Only null falls back to "$"; any other value, including an empty string, is used as given.
      var delimiter = codeSnippet.CodeDelimiter ?? "$";
      return delimiter + "end" + delimiter;
    }

    /// <summary>
    /// Returns the escaped delimiter of a code snippet.
    /// </summary>
    /// <param name="codeSnippet">The code snippet's escaped delimiter to retrieve.</param>
    public static string GetEscapedDelimiter(this ICodeSnippet codeSnippet)
    {
      if (codeSnippet == null)
        throw new ArgumentNullException("codeSnippet");

      var delimiter = codeSnippet.CodeDelimiter ?? "$";
      // The escaped form is the delimiter written twice, so a "$" delimiter escapes as "$$".
      return delimiter + delimiter;
    }

    /// <summary>
    /// Returns the selected tag of a code snippet.
    /// </summary>
    /// <param name="codeSnippet">The code snippet's selected tag to retrieve.</param>
    public static string GetSelectedTag(this ICodeSnippet codeSnippet)
    {
      if (codeSnippet == null)
        throw new ArgumentNullException("codeSnippet");
      
      var delimiter = codeSnippet.CodeDelimiter ?? "$";
      return delimiter + "selected" + delimiter;
    }

    /// <summary>
    /// Returns the unescaped delimiter of a code snippet.
    /// </summary>
    /// <param name="codeSnippet">The code snippet's unescaped delimiter to retrieve.</param>
    public static string GetUnescapedDelimiter(this ICodeSnippet codeSnippet)
    {
      if (codeSnippet == null)
        throw new ArgumentNullException("codeSnippet");

      var delimiter = codeSnippet.CodeDelimiter ?? "$";
      return delimiter;
    }
  }
}
