namespace QuaneniaSoftware.Text.Parsing.LLParser {
  using QuaneniaSoftware.Text;
  using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
  using QuaneniaSoftware.Text.Utility;

  /// <summary>
  /// Represents an LL (left to right, left-most derivation) parser.
  /// </summary>
  public interface ILLParser : IParser, IKeyedObject {
	/// <summary>
	/// Creates a new token reader.
	/// </summary>
	/// <param name="reader">The <see cref="ITextBufferReader"/> instance that provides access to the source text.</param>
	/// <returns>A <see cref="ITokenReader"/> instance.</returns>
	ITokenReader CreateTokenReader(ITextBufferReader reader);
	/// <summary>
	/// Gets the parser's grammar.
	/// </summary>
	/// <value>An <see cref="Grammar"/> instance.</value>
	Grammar Grammar { get; }
  }
}
