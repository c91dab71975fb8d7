namespace QuaneniaSoftware.Text.Parsing.LLParser {
	/// <summary>
	/// Represents the options for a <see cref="IParser"/> instance.
	/// </summary>
	internal class ParserOptions : IParserOptions {

		/// <summary>
		/// Gets or sets a value indicating whether debugging is enabled on the parser.
		/// </summary>
		/// <value><c>true</c> if debugging is enabled on the parser; otherwise, <c>false</c>.</value>
		public bool IsDebuggingEnabled { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether error reporting is enabled.
		/// </summary>
		/// <value><c>true</c> if error reporting is enabled; otherwise, <c>false</c>.</value>
		public bool IsErrorReportingEnabled { get; set; }

		/// <summary>
		/// Gets or sets the tree construction mode.
		/// </summary>
		/// <value>One of the <see cref="TreeConstructionMode"/> enumeration values.</value>
		public TreeConstructionMode TreeConstructionMode { get; set; }

	}
}
