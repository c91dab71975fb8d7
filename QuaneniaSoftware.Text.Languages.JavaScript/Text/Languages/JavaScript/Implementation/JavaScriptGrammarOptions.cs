namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Holds the options for a <see cref="JavaScriptGrammar"/>.
	/// </summary>
	public class JavaScriptGrammarOptions : IJavaScriptGrammarOptions {

		/// <summary>
		/// Initializes a new instance of the <see cref="JavaScriptGrammarOptions"/> class, which parses whole compilation units.
		/// </summary>
		public JavaScriptGrammarOptions() {
			this.RootNonTerminal = JavaScriptGrammarRootNonTerminal.CompilationUnit;
		}

		/// <summary>
		/// Gets or sets the root node type to use when parsing.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
		public JavaScriptGrammarRootNonTerminal RootNonTerminal { get; set; }
	}
}
