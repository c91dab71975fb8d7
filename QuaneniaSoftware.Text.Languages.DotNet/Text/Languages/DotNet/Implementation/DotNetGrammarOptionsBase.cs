namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

	/// <summary>
	/// The base class of the options a .NET grammar is built with.
	/// </summary>
	public abstract class DotNetGrammarOptionsBase {

		/// <summary>
		/// Gets or sets the non-terminal the grammar starts parsing at.
		/// </summary>
		/// <value>A <see cref="DotNetGrammarRootNonTerminal"/> value; the default is <see cref="DotNetGrammarRootNonTerminal.CompilationUnit"/>.</value>
		public DotNetGrammarRootNonTerminal RootNonTerminal { get; set; }

	}
}
