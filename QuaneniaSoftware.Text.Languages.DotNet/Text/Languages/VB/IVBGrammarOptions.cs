using QuaneniaSoftware.Text.Languages.DotNet.Implementation;

namespace QuaneniaSoftware.Text.Languages.VB {

	/// <summary>
	/// Provides the options the VB grammar is built with.
	/// </summary>
	public interface IVBGrammarOptions {

		/// <summary>
		/// Gets the non-terminal the grammar starts parsing at.
		/// </summary>
		/// <value>A <see cref="DotNetGrammarRootNonTerminal"/> value.</value>
		DotNetGrammarRootNonTerminal RootNonTerminal { get; }

	}
}
