namespace QuaneniaSoftware.Text.LanguageSerialization {

	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a token declaration of a <see cref="ProgrammaticLexer"/>.
	/// </summary>
	public class ProgrammaticTokenDeclaration : IKeyedObject {

		/// <summary>
		/// Gets or sets the description, used in the generated documentation.
		/// </summary>
		/// <value>The description.</value>
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the key that identifies the token.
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
