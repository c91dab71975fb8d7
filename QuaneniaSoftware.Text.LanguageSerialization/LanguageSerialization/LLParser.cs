namespace QuaneniaSoftware.Text.LanguageSerialization {

	/// <summary>
	/// Represents the LL parser settings of a <see cref="LanguageProject"/>: the parser the debugger loads.
	/// </summary>
	public class LLParser {

		/// <summary>
		/// Gets or sets the path of the assembly holding the parser to debug.
		/// </summary>
		/// <value>The assembly path.</value>
		public string DebuggerAssemblyPath { get; set; }

		/// <summary>
		/// Gets or sets the full name of the parser type to debug.
		/// </summary>
		/// <value>The type name.</value>
		public string DebuggerParserTypeName { get; set; }

	}

}
