namespace QuaneniaSoftware.Text.LanguageSerialization {

	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a lexical macro of a <see cref="DynamicLexer"/>: a named regular expression part that patterns refer to as <c>{Key}</c>.
	/// </summary>
	public class DynamicLexicalMacro : IKeyedObject {

		/// <summary>
		/// Gets or sets the key, by which patterns refer to the macro.
		/// </summary>
		/// <value>The key.</value>
		public string Key { get; set; }

		/// <summary>
		/// Gets or sets the regular expression the macro stands for.
		/// </summary>
		/// <value>The pattern.</value>
		public string Pattern { get; set; }

		/// <summary>
		/// Returns the key.
		/// </summary>
		/// <returns>The key.</returns>
		public override string ToString() {
			return this.Key;
		}

	}

}
