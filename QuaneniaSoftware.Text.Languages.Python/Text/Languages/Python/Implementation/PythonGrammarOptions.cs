using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {
	/// <summary>
	/// Represents a set of grammar options for the Python language.
	/// </summary>
	public class PythonGrammarOptions : IPythonGrammarOptions {

		
		#region Constructors and Destructor

		/// <summary>
		/// Initializes a new instance of the <see cref="PythonGrammarOptions"/> class.
		/// </summary>
		public PythonGrammarOptions() {
			// New options default to Python 3 and to parsing a whole compilation unit, so callers
			// need to set Version to get Python 2 rules.
			this.Version = PythonVersion.Version3;
			this.RootNonTerminal = PythonGrammarRootNonTerminal.CompilationUnit;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the root non-terminal at which parsing starts.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "NonTerminal")]
		public PythonGrammarRootNonTerminal RootNonTerminal { get; set; }

		/// <summary>
		/// Gets or sets the version of Python which determines which language features are enabled.
		/// </summary>
		public PythonVersion Version { get; set; }

		#endregion

	}

}
