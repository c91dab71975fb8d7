using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides methods that register the editor services of an <see cref="ISyntaxLanguage"/>.
	/// </summary>
	public static class SyntaxEditorSyntaxLanguageExtensions {

		/// <summary>
		/// Returns the <see cref="IOutliner"/> registered as a service of the language.
		/// </summary>
		/// <param name="language">The language.</param>
		/// <returns>The <see cref="IOutliner"/>, if one is registered; otherwise, <see langword="null"/>.</returns>
		public static IOutliner GetOutliner(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			return language.GetService<IOutliner>();
		}

		/// <summary>
		/// Registers the <see cref="INavigableSymbolProvider"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <param name="provider">The <see cref="INavigableSymbolProvider"/> to register.</param>
		public static void RegisterNavigableSymbolProvider(this ISyntaxLanguage language, INavigableSymbolProvider provider) {
			if (language == null) throw new ArgumentNullException("language");
			language.RegisterService<INavigableSymbolProvider>(provider);
		}

		/// <summary>
		/// Registers the <see cref="IOutliner"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> to act upon.</param>
		/// <param name="outliner">The <see cref="IOutliner"/> to register.</param>
		public static void RegisterOutliner(this ISyntaxLanguage language, IOutliner outliner) {
			if (language == null) throw new ArgumentNullException("language");
			language.RegisterService<IOutliner>(outliner);
		}

	}

}
