namespace QuaneniaSoftware.Text.Parsing.LLParser {
  /// <summary>
  /// Represents a parser error callback delegate.
  /// </summary>
  /// <param name="state">An <see cref="IParserState"/> object representing the state of the parser.</param>
  /// <returns>An <see cref="IParserErrorResult"/> instance indicating the result of the callback.</returns>
  public delegate IParserErrorResult ParserErrorCallback(IParserState state);
}
