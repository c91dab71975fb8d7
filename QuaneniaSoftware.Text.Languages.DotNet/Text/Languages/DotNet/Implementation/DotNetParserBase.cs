using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

	/// <summary>
	/// The base class of the .NET language parsers: an LL(*) parser whose parse data is a
	/// <see cref="DotNetParseData"/>, which also carries the preprocessor directives.
	/// </summary>
	public abstract class DotNetParserBase : LLParserBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="DotNetParserBase"/> class.
		/// </summary>
		/// <param name="grammar">The grammar of the language.</param>
		protected DotNetParserBase(Grammar grammar) : base(grammar) {}

		/// <summary>
		/// Creates the parse data of a request: a <see cref="DotNetParseData"/>.
		/// </summary>
		/// <param name="request">The <see cref="IParseRequest"/>.</param>
		/// <param name="state">The <see cref="IParserState"/>.</param>
		/// <returns>The initialized <see cref="DotNetParseData"/>.</returns>
		protected override IParseData CreateParseData(IParseRequest request, IParserState state) {
			DotNetParseData parseData = new DotNetParseData();
			this.InitializeParseData(parseData, state);
			return parseData;
		}

	}
}
