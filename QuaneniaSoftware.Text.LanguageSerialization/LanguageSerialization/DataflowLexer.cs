namespace QuaneniaSoftware.Text.LanguageSerialization {

	/// <summary>
	/// Represents a dataflow lexer, whose tokens come from a compiled grammar image.
	/// </summary>
	public class DataflowLexer : ILexer {

		/// <summary>
		/// Gets or sets the reference to the compiled grammar image.
		/// </summary>
		/// <value>The <see cref="FileRef"/>.</value>
		public FileRef ImageFile { get; set; }

		/// <summary>
		/// Gets or sets the name of the parser within the image.
		/// </summary>
		/// <value>The parser name.</value>
		public string ParserName { get; set; }

	}

}
