namespace QuaneniaSoftware.Text.Parsing.LLParser {
  /// <summary>
  /// Represents a predefined mode of tree construction.
  /// </summary>
  internal enum TreeConstructionMode {
	/// <summary>
	/// No tree is constructed.
	/// </summary>
	None,
	/// <summary>
	/// A normal tree is constructed via associated tree construction notation.
	/// </summary>
	Normal,
	/// <summary>
	/// Tree construction notation is ignored; default nodes are used.
	/// </summary>
	DefaultOnly
  }
}
