namespace QuaneniaSoftware.Text {

	using System;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Provides a text document that has a syntax language and keeps the result of parsing its text.
	/// </summary>
	public interface ICodeDocument : ITextDocument {

		/// <summary>
		/// Gets or sets the syntax language of the document.
		/// </summary>
		/// <value>The syntax language.</value>
		ISyntaxLanguage Language { get; set; }

		/// <summary>
		/// Occurs after the <see cref="Language"/> property has changed.
		/// </summary>
		event EventHandler<SyntaxLanguageChangedEventArgs> LanguageChanged;

		/// <summary>
		/// Gets the data that the language's parser last returned for the document.
		/// </summary>
		/// <value>The parse data, or <c>null</c>.</value>
		IParseData ParseData { get; }

		/// <summary>
		/// Occurs after the <see cref="ParseData"/> property has changed.
		/// </summary>
		event EventHandler<ParseDataPropertyChangedEventArgs> ParseDataChanged;

		/// <summary>
		/// Gets the properties attached to the document, such as its taggers.
		/// </summary>
		/// <value>The properties.</value>
		PropertyDictionary Properties { get; }

		/// <summary>
		/// Gets the identifier that is unique to the document.
		/// </summary>
		/// <value>The unique identifier.</value>
		Guid UniqueId { get; }
	}
}
