namespace QuaneniaSoftware.Text.Lexing {

	using System.Collections.Generic;

	/// <summary>
	/// Provides the base requirements for the collection of the lexical states of a lexer.
	/// </summary>
	public interface ILexicalStateCollection : IList<ILexicalState> {
	}

}
