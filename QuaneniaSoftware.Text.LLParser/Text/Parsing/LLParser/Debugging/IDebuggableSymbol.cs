namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging {
  using QuaneniaSoftware.Text;

  /// <summary>
  /// Represents a grammar definition symbol used by the debugger.
  /// </summary>
  public interface IDebuggableSymbol {
	/// <summary>
	/// Gets the text position range.
	/// </summary>
	/// <value>A TextPositionRange indicating the text position range within the source grammar file.</value>
	TextPositionRange EbnfPositionRange { get; }
	/// <summary>
	/// Gets the error alias.
	/// </summary>
	/// <value>A string value representing the localized value of the symbol.</value>
	string ErrorAlias { get; }
	/// <summary>
	/// Gets the file key.
	/// </summary>
	/// <value>A string containing the file key.</value>
	string Key { get; }
  }
}
