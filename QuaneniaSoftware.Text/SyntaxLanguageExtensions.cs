using System;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides methods that register and find the common services of an <see cref="ISyntaxLanguage"/>.
	/// </summary>
	public static partial class SyntaxLanguageExtensions {

		/// <summary>
		/// Returns the <see cref="IIndentProvider"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <returns>The <see cref="IIndentProvider"/> service, if one is registered; otherwise, <see langword="null"/>.</returns>
		public static IIndentProvider GetIndentProvider(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			return language.GetService<IIndentProvider>();
		}

		/// <summary>
		/// Returns the <see cref="ILineCommenter"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <returns>The <see cref="ILineCommenter"/> service, if one is registered; otherwise, <see langword="null"/>.</returns>
		public static ILineCommenter GetLineCommenter(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			return language.GetService<ILineCommenter>();
		}

		/// <summary>
		/// Returns the <see cref="IWordBreakFinder"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <returns>The <see cref="IWordBreakFinder"/> service, if one is registered; otherwise, <see langword="null"/>.</returns>
		public static IWordBreakFinder GetWordBreakFinder(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			return language.GetService<IWordBreakFinder>();
		}

		/// <summary>
		/// Registers the <see cref="IIndentProvider"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <param name="provider">The <see cref="IIndentProvider"/>.</param>
		public static void RegisterIndentProvider(this ISyntaxLanguage language, IIndentProvider provider) {
			if (language == null) throw new ArgumentNullException("language");
			language.RegisterService<IIndentProvider>(provider);
		}

		/// <summary>
		/// Registers the <see cref="IParser"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <param name="parser">The <see cref="IParser"/>.</param>
		public static void RegisterParser(this ISyntaxLanguage language, IParser parser) {
			if (language == null) throw new ArgumentNullException("language");
			language.RegisterService<IParser>(parser);
		}

		/// <summary>
		/// Registers the <see cref="ITextFormatter"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <param name="formatter">The <see cref="ITextFormatter"/>.</param>
		public static void RegisterTextFormatter(this ISyntaxLanguage language, ITextFormatter formatter) {
			if (language == null) throw new ArgumentNullException("language");
			language.RegisterService<ITextFormatter>(formatter);
		}

	}

}
