namespace QuaneniaSoftware.Text.Parsing.LLParser {
  using System.Collections.Generic;
  using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

  /// <summary>
  /// Represents a match condition.
  /// </summary>
  public interface IMatchCondition {
	/// <summary>
	/// Gets the callback count.
	/// </summary>
	/// <value>The total count of the parser callback methods that exist within this match condition and childen.</value>
	int CallbackCount { get; }
	/// <summary>
	/// Gets the match condition's first set.
	/// </summary>
	/// <param name="grammar">The <see cref="Grammar"/> instance associated with the generated set.</param>
	/// <returns>An <see cref="IEnumerable{T}"/> instance containing <see cref="Terminal"/> instances.</returns>
	IEnumerable<Terminal> GetFirstSet(Grammar grammar);
  }
}
