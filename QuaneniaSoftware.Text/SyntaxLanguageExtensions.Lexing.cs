using QuaneniaSoftware.Text.Lexing;

namespace QuaneniaSoftware.Text {

	public static partial class SyntaxLanguageExtensions {

		/// <summary>
		/// Returns the <see cref="ILexer"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/>.</param>
		/// <returns>The <see cref="ILexer"/> service, if one is registered; otherwise, <see langword="null"/>.</returns>
		public static ILexer GetLexer(this ISyntaxLanguage language) {
			return language.GetService<ILexer>();
		}

		/// <summary>
		/// Registers the <see cref="ILexer"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/>.</param>
		/// <param name="lexer">The <see cref="ILexer"/>.</param>
		public static void RegisterLexer(this ISyntaxLanguage language, ILexer lexer) {
			language.RegisterService<ILexer>(lexer);
		}

	}

}
