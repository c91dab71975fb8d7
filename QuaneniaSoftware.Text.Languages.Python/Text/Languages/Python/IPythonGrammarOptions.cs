using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Languages.Python {

	/// <summary>
	/// Represents grammar options which can dictate how a parser instance is generated.
	/// </summary>
	public interface IPythonGrammarOptions {

		/// <summary>
		/// Gets the root <see cref="PythonGrammarRootNonTerminal"/> to use for lexing, parsing, and AST generation operations.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
		PythonGrammarRootNonTerminal RootNonTerminal { get; }

		/// <summary>
		/// Gets the <see cref="PythonVersion"/> to use for lexing, parsing, and AST generation operations.
		/// </summary>
		PythonVersion Version { get; }

	}

}
