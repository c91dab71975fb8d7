using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides the base requirements for a syntax language: a key and the registry of the services (lexer, parser,
	/// indent provider, taggers, ...) that give the language its features.
	/// </summary>
	public interface ISyntaxLanguage : IKeyedObject, IServiceLocator {
	}

}
