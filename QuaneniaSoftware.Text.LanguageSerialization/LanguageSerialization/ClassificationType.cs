namespace QuaneniaSoftware.Text.LanguageSerialization {

	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a classification type of a <see cref="LanguageProject"/>: the kind of text a token is, with its default style.
	/// </summary>
	public class ClassificationType : IKeyedObject {

		/// <summary>
		/// Gets or sets the default style of the classification type.
		/// </summary>
		/// <value>The <see cref="HighlightingStyle"/>.</value>
		public HighlightingStyle DefaultStyle { get; set; }

		/// <summary>
		/// Gets or sets the description shown to a user.
		/// </summary>
		/// <value>The description.</value>
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the key that identifies the classification type.
		/// </summary>
		/// <value>The key.</value>
		public string Key { get; set; }

		/// <summary>
		/// Returns the key.
		/// </summary>
		/// <returns>The key.</returns>
		public override string ToString() {
			return this.Key;
		}

	}

}
