namespace QuaneniaSoftware.Text.Lexing.Implementation {

	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a named regular expression that the patterns of a <see cref="DynamicLexer"/> name as <c>{Key}</c>.
	/// </summary>
	public class DynamicLexicalMacro : IKeyedObject {

		/// <summary>
		/// Initializes a new instance of the <see cref="DynamicLexicalMacro"/> class.
		/// </summary>
		public DynamicLexicalMacro() {}

		/// <summary>
		/// Initializes a new instance of the <see cref="DynamicLexicalMacro"/> class.
		/// </summary>
		/// <param name="key">The key by which patterns name the macro.</param>
		/// <param name="pattern">The regular expression that the macro stands for.</param>
		public DynamicLexicalMacro(string key, string pattern) {
			this.Key = key;
			this.Pattern = pattern;
		}

		/// <summary>
		/// Gets or sets the key by which patterns name the macro.
		/// </summary>
		/// <value>The key of the macro.</value>
		public string Key { get; set; }

		/// <summary>
		/// Gets or sets the regular expression that the macro stands for.
		/// </summary>
		/// <value>The regular expression of the macro.</value>
		public string Pattern { get; set; }

	}

}
