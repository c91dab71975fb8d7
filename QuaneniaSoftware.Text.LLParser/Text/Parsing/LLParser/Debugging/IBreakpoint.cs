namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging {
  /// <summary>
  /// Represents a breakpoint.
  /// </summary>
  public interface IBreakpoint {
	/// <summary>
	/// Gets the debuggable symbol.
	/// </summary>
	/// <value>An <see cref="IDebuggableSymbol"/> instance.</value>
	IDebuggableSymbol Symbol { get; }
  }
}
