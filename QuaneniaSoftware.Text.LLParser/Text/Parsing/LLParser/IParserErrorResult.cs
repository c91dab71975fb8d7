namespace QuaneniaSoftware.Text.Parsing.LLParser {
  /// <summary>
  /// Represents the result of a parser error.
  /// </summary>
  public interface IParserErrorResult {
	/// <summary>
	/// Gets whether the parser can report the error.
	/// </summary>
	/// <value><c>true</c> if the parser can report the error; otherwise, <c>false</c>.</value>
	bool CanReportError { get; }
	/// <summary>
	/// Gets whether the parser can continue after handling the error.
	/// </summary>
	/// <value><c>true</c> if the parser can continue; otherwise, <c>false</c>.</value>
	bool CanContinue { get; }
  }
}
