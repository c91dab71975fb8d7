namespace QuaneniaSoftware.Text.Parsing.LLParser {
  /// <summary>
  /// Represents a parser match condition callback delegate that can match the token sequence.
  /// </summary>
  /// <param name="state">An <see cref="IParserState"/> object representing the state of the parser.</param>
  /// <returns><c>true</c> if the token sequence can be matched; otherwise, false.</returns>
  public delegate bool ParserCanMatchCallback(IParserState state);
}
