using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Represents parse data for a document parsed by <see cref="JsonParser"/>.
	/// </summary>
	public class JsonParseData : LLParseData, IJsonParseData {
	}
}
