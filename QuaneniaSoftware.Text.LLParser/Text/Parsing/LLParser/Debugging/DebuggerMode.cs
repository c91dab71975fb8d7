namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging {
  /// <summary>
  /// Represents the mode of a debugger.
  /// </summary>
  public enum DebuggerMode {
	/// <summary>
	/// Indicates the debugger is currently stopped.
	/// </summary>
	Stopped,
	/// <summary>
	/// Indicates the debugger is currently running.
	/// </summary>
	Running,
	/// <summary>
	/// Indicates the debugger is currently paused.
	/// </summary>
	Paused
  }
}
