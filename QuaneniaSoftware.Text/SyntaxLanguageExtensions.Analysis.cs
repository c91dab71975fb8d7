using QuaneniaSoftware.Text.Analysis;

namespace QuaneniaSoftware.Text {

	public static partial class SyntaxLanguageExtensions {

		/// <summary>
		/// Returns the <see cref="ICodeBlockFinder"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/>.</param>
		/// <returns>The <see cref="ICodeBlockFinder"/> service, if one is registered; otherwise, <see langword="null"/>.</returns>
		public static ICodeBlockFinder GetCodeBlockFinder(this ISyntaxLanguage language) {
			return language.GetService<ICodeBlockFinder>();
		}

		/// <summary>
		/// Returns the <see cref="IStructureMatcher"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/>.</param>
		/// <returns>The <see cref="IStructureMatcher"/> service, if one is registered; otherwise, <see langword="null"/>.</returns>
		public static IStructureMatcher GetStructureMatcher(this ISyntaxLanguage language) {
			return language.GetService<IStructureMatcher>();
		}

		/// <summary>
		/// Registers the <see cref="ICodeBlockFinder"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/>.</param>
		/// <param name="finder">The <see cref="ICodeBlockFinder"/>.</param>
		public static void RegisterCodeBlockFinder(this ISyntaxLanguage language, ICodeBlockFinder finder) {
			language.RegisterService<ICodeBlockFinder>(finder);
		}

		/// <summary>
		/// Registers the <see cref="IStructureMatcher"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/>.</param>
		/// <param name="matcher">The <see cref="IStructureMatcher"/>.</param>
		public static void RegisterStructureMatcher(this ISyntaxLanguage language, IStructureMatcher matcher) {
			language.RegisterService<IStructureMatcher>(matcher);
		}

	}

}
