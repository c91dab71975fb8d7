using QuaneniaSoftware.Text.Parsing.LLParser;

namespace QuaneniaSoftware.Text.Languages.JavaScript {
	/// <summary>
	/// Represents parse data for a document parsed by a JSON parser.
	/// </summary>
	public interface IJsonParseData : ILLParseData {
	}
}
