using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;

namespace QuaneniaSoftware.Text.Languages.JavaScript {
	/// <summary>
	/// Represents parse data for a document parsed by a JavaScript parser.
	/// </summary>
	public interface IJavaScriptParseData : ILLParseData {

		/// <summary>
		/// Gets the <see cref="IJavaScriptSymbolTable"/>.
		/// </summary>
		IJavaScriptSymbolTable SymbolTable {
			// Holds the symbols collected for the parsed document.
			get;
		}
	}
}
