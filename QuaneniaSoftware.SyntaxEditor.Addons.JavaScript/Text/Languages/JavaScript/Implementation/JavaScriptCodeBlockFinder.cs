using QuaneniaSoftware.Text.Analysis.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Represents a code block finder for JavaScript and JSON: it finds the innermost node of the parse tree
	/// (statement, expression, function, object or array) that contains a range.
	/// </summary>
	public class JavaScriptCodeBlockFinder : LLParseDataCodeBlockFinder {
	}
}
