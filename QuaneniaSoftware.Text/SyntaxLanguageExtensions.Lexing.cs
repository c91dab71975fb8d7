using System;
using QuaneniaSoftware.Text.Lexing;

namespace QuaneniaSoftware.Text {

	public static partial class SyntaxLanguageExtensions {

		/// <summary>
		/// Returns the <see cref="ILexer"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <returns>The <see cref="ILexer"/> service, if one is registered; otherwise, <see langword="null"/>.</returns>
		public static ILexer GetLexer(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			return language.GetService<ILexer>();
		}

		/// <summary>
		/// Registers the <see cref="ILexer"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <param name="lexer">The <see cref="ILexer"/>.</param>
		public static void RegisterLexer(this ISyntaxLanguage language, ILexer lexer) {
			if (language == null) throw new ArgumentNullException("language");
			language.RegisterService<ILexer>(lexer);
		}

	}

}
