namespace QuaneniaSoftware.Text.LanguageSerialization {

	/// <summary>
	/// Provides the lexer of a <see cref="LanguageProject"/>: a <see cref="DynamicLexer"/>, a <see cref="ProgrammaticLexer"/> or a <see cref="DataflowLexer"/>.
	/// </summary>
	public interface ILexer {
	}

}
