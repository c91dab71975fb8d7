using System;
using QuaneniaSoftware.Text.Analysis;

namespace QuaneniaSoftware.Text {

	public static partial class SyntaxLanguageExtensions {

		/// <summary>
		/// Returns the <see cref="ICodeBlockFinder"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <returns>The <see cref="ICodeBlockFinder"/> service, if one is registered; otherwise, <see langword="null"/>.</returns>
		public static ICodeBlockFinder GetCodeBlockFinder(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			return language.GetService<ICodeBlockFinder>();
		}

		/// <summary>
		/// Returns the <see cref="IStructureMatcher"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <returns>The <see cref="IStructureMatcher"/> service, if one is registered; otherwise, <see langword="null"/>.</returns>
		public static IStructureMatcher GetStructureMatcher(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			return language.GetService<IStructureMatcher>();
		}

		/// <summary>
		/// Registers the <see cref="ICodeBlockFinder"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <param name="finder">The <see cref="ICodeBlockFinder"/>.</param>
		public static void RegisterCodeBlockFinder(this ISyntaxLanguage language, ICodeBlockFinder finder) {
			if (language == null) throw new ArgumentNullException("language");
			language.RegisterService<ICodeBlockFinder>(finder);
		}

		/// <summary>
		/// Registers the <see cref="IStructureMatcher"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <param name="matcher">The <see cref="IStructureMatcher"/>.</param>
		public static void RegisterStructureMatcher(this ISyntaxLanguage language, IStructureMatcher matcher) {
			if (language == null) throw new ArgumentNullException("language");
			language.RegisterService<IStructureMatcher>(matcher);
		}

	}

}
