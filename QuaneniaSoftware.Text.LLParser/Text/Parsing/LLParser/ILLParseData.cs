namespace QuaneniaSoftware.Text.Parsing.LLParser {
  /// <summary>
  /// Represents data associated with a LL parsing implementation.
  /// </summary>
  public interface ILLParseData : IParseData, IParseErrorProvider {
	/// <summary>
	/// Gets the abstract syntax tree (AST).
	/// </summary>
	/// <value>An <see cref="IAstNode"/> instance.</value>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ast")]
	IAstNode Ast { get; }
  }
}
