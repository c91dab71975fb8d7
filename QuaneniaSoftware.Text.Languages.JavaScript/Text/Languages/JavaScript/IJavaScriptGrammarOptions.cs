namespace QuaneniaSoftware.Text.Languages.JavaScript {
	/// <summary>
	/// Represents an object that holds the options for a JavaScript grammar.
	/// </summary>
	public interface IJavaScriptGrammarOptions {

		/// <summary>
		/// Specifies the root node type to use when parsing.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
		JavaScriptGrammarRootNonTerminal RootNonTerminal {
			// Selects which non-terminal the grammar starts from; the JSON lexer and parser do not
			// read this value.
			get;
		}

	}

	/// <summary>
	/// Provides root node types for a JavaScript grammar.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
	public enum JavaScriptGrammarRootNonTerminal {

		/// <summary>
		/// Represents a <see cref="JavaScriptNonTerminalId.CompilationUnit"/> non-terminal.
		/// </summary>
		CompilationUnit,

		/// <summary>
		/// Represents a <see cref="JavaScriptNonTerminalId.StatementList"/> non-terminal.
		/// </summary>
		StatementList,

		/// <summary>
		/// Represents a <see cref="JavaScriptNonTerminalId.Statement"/> non-terminal.
		/// </summary>
		Statement,

		/// <summary>
		/// Represents an <see cref="JavaScriptNonTerminalId.Expression"/> non-terminal.
		/// </summary>
		Expression
	}
}
