using QuaneniaSoftware.Text.Parsing.LLParser;

namespace QuaneniaSoftware.Text.Languages.Python {

	/// <summary>
	/// Provides the data that results from a parsing operation of Python code.
	/// </summary>
	public interface IPythonParseData : ILLParseData {

		/// <summary>
		/// Gets the snapshot of the text that was parsed, if known.
		/// </summary>
		ITextSnapshot Snapshot { get; }

	}

}
