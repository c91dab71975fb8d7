namespace QuaneniaSoftware.Text.LanguageSerialization {

	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a reference, by key, to a <see cref="DynamicLexicalState"/> that is a child of another state.
	/// </summary>
	public class DynamicLexicalStateRef : IKeyedObject {

		/// <summary>
		/// Gets or sets the key of the referenced lexical state.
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
