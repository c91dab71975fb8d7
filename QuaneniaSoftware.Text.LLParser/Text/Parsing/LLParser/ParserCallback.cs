namespace QuaneniaSoftware.Text.Parsing.LLParser {
  /// <summary>
  /// Represents a parser callback delegate.
  /// </summary>
  /// <param name="state">An <see cref="IParserState"/> object representing the state of the parser.</param>
  public delegate void ParserCallback(IParserState state);
}
