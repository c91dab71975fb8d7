namespace QuaneniaSoftware.Text.Parsing.Implementation {

	/// <summary>
	/// Provides the base implementation of a parser.
	/// </summary>
	public abstract class ParserBase : IParser {

		/// <summary>
		/// Initializes a new instance of the <c>ParserBase</c> class.
		/// </summary>
		/// <param name="key">The key that identifies the parser.</param>
		protected ParserBase(string key) {
			this.Key = key;
		}

		/// <summary>
		/// Gets the key that identifies the parser.
		/// </summary>
		/// <value>The key that identifies the parser.</value>
		public string Key { get; private set; }

		/// <summary>
		/// Parses the text described by the specified <see cref="IParseRequest"/>.
		/// </summary>
		/// <param name="request">The <see cref="IParseRequest"/> to process.</param>
		/// <returns>The <see cref="IParseData"/> that results from the parse, if any.</returns>
		public abstract IParseData Parse(IParseRequest request);

	}

}
