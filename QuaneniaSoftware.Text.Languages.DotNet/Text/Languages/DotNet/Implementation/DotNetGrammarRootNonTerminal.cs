using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

	/// <summary>
	/// Specifies the non-terminal a .NET grammar starts parsing at.
	/// </summary>
	public enum DotNetGrammarRootNonTerminal {
		/// <summary>
		/// A whole source file.
		/// </summary>
		CompilationUnit,

		/// <summary>
		/// A single expression.
		/// </summary>
		Expression,
	}
}
