using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Represents parse data for a document parsed by <see cref="JavaScriptParser"/>.
	/// </summary>
	public class JavaScriptParseData : LLParseData, IJavaScriptParseData {

		private JavaScriptSymbolTable symbolTable = new JavaScriptSymbolTable();

		/// <summary>
		/// Gets the <see cref="IJavaScriptSymbolTable"/> that holds the names used in the document.
		/// </summary>
		public IJavaScriptSymbolTable SymbolTable {
			get { return this.symbolTable; }
		}

		/// <summary>
		/// Gets the symbol table, for the parser to fill.
		/// </summary>
		internal JavaScriptSymbolTable SymbolTableCore {
			get { return this.symbolTable; }
		}
	}
}
