namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging {
  using System;

  /// <summary>
  /// Represents a terminal symbol.
  /// </summary>
  public interface IDebuggableTerminal : IDebuggableSymbol {
	/// <summary>
	/// Gets the ID token.
	/// </summary>
	/// <value>A nullable Int32 value containing the token ID associated with the terminal symbol.</value>
	int? Id { get; }
  }
}
