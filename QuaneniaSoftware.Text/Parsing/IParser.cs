namespace QuaneniaSoftware.Text.Parsing {

	/// <summary>
	/// Provides the base requirements for a parser.
	/// </summary>
	public interface IParser {

		/// <summary>
		/// Parses the text described by the specified <see cref="IParseRequest"/>.
		/// </summary>
		/// <param name="request">The <see cref="IParseRequest"/> to process.</param>
		/// <returns>The <see cref="IParseData"/> that results from the parse, if any.</returns>
		IParseData Parse(IParseRequest request);

	}

}
