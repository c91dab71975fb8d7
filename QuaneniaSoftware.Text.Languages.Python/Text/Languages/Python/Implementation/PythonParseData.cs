using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {
	/// <summary>
	/// Represents a default implementation of <see cref="IPythonParseData"/>.
	/// </summary>
	public class PythonParseData : LLParseData, IPythonParseData {

		#region Constructors and Destructor

		/// <summary>
		/// Initializes a new instance of the <see cref="PythonParseData"/> class.
		/// </summary>
		public PythonParseData() {}


		#endregion
		
	}

}
