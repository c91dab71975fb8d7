using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Text.Implementation.LanguageDesigner.SharedPersistence;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {
	/// <summary>
	/// Implements an object that handles the grammar for the Python language.
	/// </summary>
	public partial class PythonGrammar : Grammar {
	}
}
