using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.Python {

	/// <summary>
	/// Provides extension methods for <see cref="ISyntaxLanguage"/> instances.
	/// </summary>
	public static class PythonSyntaxLanguageExtensions {

		/// <summary>
		/// Gets the <see cref="IProject"/> for a language.
		/// </summary>
		/// <param name="language">The language.</param>
		/// <returns>The <see cref="IProject"/> that is registered as a <see cref="IServiceLocator"/> for the language.</returns>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static IProject GetProject(this ISyntaxLanguage language) {
			if (language == null) throw new System.ArgumentNullException("language");
			// Returns the project registered through RegisterProject for this language, found by
			// looking up the service of type IProject.
			return language.GetService<IProject>();
		}

		/// <summary>
		/// Registers an <see cref="IProject"/> for a language.
		/// </summary>
		/// <param name="language">The language.</param>
		/// <param name="value">The <see cref="IProject"/> to register.</param>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static void RegisterProject(this ISyntaxLanguage language, IProject value) {
			if (language == null) throw new System.ArgumentNullException("language");
			// The project is registered under the IProject service type, which is the same key
			// that GetProject and UnregisterProject use.
			language.RegisterService(value);
		}

		/// <summary>
		/// Unregisters an <see cref="IProject"/> for a language.
		/// </summary>
		/// <param name="language">The language.</param>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static void UnregisterProject(this ISyntaxLanguage language) {
			if (language == null) throw new System.ArgumentNullException("language");
			// A null language throws here, just as it does in the other two methods.
			language.UnregisterService<IProject>();
		}

	}

}
