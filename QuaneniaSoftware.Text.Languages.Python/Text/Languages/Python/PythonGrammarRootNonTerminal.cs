using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Languages.Python {

	/// <summary>
	/// Defines the Python root non-terminal nodes.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
	public enum PythonGrammarRootNonTerminal : int {

		/// <summary>
		/// Parses an entire source document.
		/// </summary>
		CompilationUnit,

		/// <summary>
		/// Parses a single expression.
		/// </summary>
		Expression

	}

}
