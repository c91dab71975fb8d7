namespace QuaneniaSoftware.Text.Parsing.LLParser {
  /// <summary>
  /// Represents advanced options for parsing.
  /// </summary>
  internal interface IParserOptions {
	/// <summary>
	/// Gets whether debugging is enabled.
	/// </summary>
	/// <value><c>true</c> if debugging is enabled; otherwise, <c>false</c>.</value>
	bool IsDebuggingEnabled { get; }
	/// <summary>
	/// Gets whether error reporting is enabled.
	/// </summary>
	/// <value><c>true</c> if error reporting is enabled; otherwise, <c>false</c>.</value>
	bool IsErrorReportingEnabled { get; }
	/// <summary>
	/// Gets the AST tree construction mode.
	/// </summary>
	/// <value>The <see cref="TreeConstructionMode"/> indicating the AST tree construction mode.</value>
	TreeConstructionMode TreeConstructionMode { get; }
  }
}
