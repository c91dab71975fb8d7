namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging {
  using System.Collections.Generic;

  /// <summary>
  /// Represents a debuggable match condition.
  /// </summary>
  public interface IDebuggableMatchCondition {
	/// <summary>
	/// Gets the callback count.
	/// </summary>
	/// <value>The total count of the parser callback methods that exist within this match condition and childen.</value>
	int CallbackCount { get; }
	/// <summary>
	/// Gets an IEnumerable of IDebuggableTerminal representing match condition's first set.
	/// </summary>
	/// <value>An IEnumerable of IDebuggableTerminal representing match condition's first set.</value>
	IEnumerable<IDebuggableTerminal> FirstSet { get; }
  }
}
