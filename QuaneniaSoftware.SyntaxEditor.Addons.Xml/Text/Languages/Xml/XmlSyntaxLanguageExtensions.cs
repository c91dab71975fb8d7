using System;
using System.Diagnostics.CodeAnalysis;

using QuaneniaSoftware;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Languages;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.Xml {
	/// <summary>
	/// Encapsulates extension methods related to an <c>ISyntaxLanguage</c> and Xml.
	/// </summary>
	public static class XmlSyntaxLanguageExtensions {

		/// <summary>
		/// Returns the current <c>IXmlEndTagAutoCompleter</c>.
		/// </summary>
		/// <param name="language">The <c>ISyntaxLanguage</c>.</param>
		/// <returns>An <c>IXmlEndTagAutoCompleter</c>.</returns>
		public static IXmlEndTagAutoCompleter GetXmlEndTagAutoCompleter(this ISyntaxLanguage language) {
			// All these extension methods throw on a null language, not on a null value.
			if (language == null) throw new ArgumentNullException("language");
			// Returns null when no completer is registered.
			return language.GetService<IXmlEndTagAutoCompleter>();
		}

		/// <summary>
		/// Sets the specified <c>IXmlEndTagAutoCompleter</c>.
		/// </summary>
		/// <param name="language">The <c>ISyntaxLanguage</c>.</param>
		/// <param name="value">An <c>IXmlEndTagAutoCompleter</c>.</param>
		public static void RegisterXmlEndTagAutoCompleter(this ISyntaxLanguage language, IXmlEndTagAutoCompleter value) {
			if (language == null) throw new ArgumentNullException("language");
			// Registers under the declared service type, so this replaces any earlier completer.
			language.RegisterService(value);
		}
		
		/// <summary>
		/// Unregisters any registered <c>IXmlEndTagAutoCompleter</c>.
		/// </summary>
		/// <param name="language">The <c>ISyntaxLanguage</c>.</param>
		public static void UnregisterXmlEndTagAutoCompleter(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			// After this, GetXmlEndTagAutoCompleter returns null and a typed '>' no longer
			// completes end tags.
			language.UnregisterService<IXmlEndTagAutoCompleter>();
		}


				
		/// <summary>
		/// Returns the current <c>IXmlSchemaResolver</c>.
		/// </summary>
		/// <param name="language">The <c>ISyntaxLanguage</c>.</param>
		/// <returns>An <c>IXmlSchemaResolver</c>.</returns>
		public static IXmlSchemaResolver GetXmlSchemaResolver(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			// Returns null when no schema resolver has been registered.
			return language.GetService<IXmlSchemaResolver>();
		}

		/// <summary>
		/// Sets the specified <c>IXmlSchemaResolver</c>.
		/// </summary>
		/// <param name="language">The <c>ISyntaxLanguage</c>.</param>
		/// <param name="value">An <c>IXmlSchemaResolver</c>.</param>
		public static void RegisterXmlSchemaResolver(this ISyntaxLanguage language, IXmlSchemaResolver value) {
			if (language == null) throw new ArgumentNullException("language");
			// Registers under the declared service type, so a later call replaces the earlier
			// resolver.
			language.RegisterService(value);
		}
		
		/// <summary>
		/// Unregisters any registered <c>IXmlSchemaResolver</c>.
		/// </summary>
		/// <param name="language">The <c>ISyntaxLanguage</c>.</param>
		public static void UnregisterXmlSchemaResolver(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			language.UnregisterService<IXmlSchemaResolver>();
		}


		/// <summary>
		/// Returns the current <c>IXmlValidator</c>.
		/// </summary>
		/// <param name="language">The <c>ISyntaxLanguage</c>.</param>
		/// <returns>An <c>IXmlValidator</c>.</returns>
		public static IXmlValidator GetXmlValidator(this ISyntaxLanguage language) {
			// Returns null when no validator has been registered.
			if (language == null) throw new ArgumentNullException("language");
			return language.GetService<IXmlValidator>();
		}

		/// <summary>
		/// Sets the specified <c>IXmlValidator</c>.
		/// </summary>
		/// <param name="language">The <c>ISyntaxLanguage</c>.</param>
		/// <param name="value">An <c>IXmlValidator</c>.</param>
		public static void RegisterXmlValidator(this ISyntaxLanguage language, IXmlValidator value) {
			if (language == null) throw new ArgumentNullException("language");
			// Registers under the declared service type, so a later call replaces the earlier
			// validator.
			language.RegisterService(value);
		}
		
		/// <summary>
		/// Unregisters any registered <c>IXmlValidator</c>.
		/// </summary>
		/// <param name="language">The <c>ISyntaxLanguage</c>.</param>
		public static void UnregisterXmlValidator(this ISyntaxLanguage language) {
			if (language == null) throw new ArgumentNullException("language");
			language.UnregisterService<IXmlValidator>();
		}


	}

}
