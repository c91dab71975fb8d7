namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging {
  using System;

  /// <summary>
  /// Represents an object that controls the properties of a debugger state.
  /// </summary>
  internal interface IControllableDebuggerState : IDebuggerState {
	/// <summary>
	/// Gets or sets the <see cref="Int32"/> representing the term stack level at which point the parser should break.
	/// </summary>
	/// <value>A <see cref="Int32"/> representing the term stack level at which point the parser should break.</value>
	int BreakTermStackLevel { get; set; }
	/// <summary>
	/// Gets or sets a value indicating whether the debugger should break at a canMatch expression.
	/// </summary>
	/// <value><c>true</c> if the debugger should break at a canMatch expression; otherwise, <c>false</c>.</value>
	bool IsBreakForCanMatch { get; set; }
	/// <summary>
	/// Gets or sets the parser state.
	/// </summary>
	/// <value>The parser state currently being monitored; or null.</value>
	IParserState ParserState { get; set; }
  }
}
