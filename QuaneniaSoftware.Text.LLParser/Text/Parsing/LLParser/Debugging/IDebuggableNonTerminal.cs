namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging {
  using System;

  /// <summary>
  /// Represents a non-terminal symbol.
  /// </summary>
  public interface IDebuggableNonTerminal : IDebuggableSymbol {
  }
}
