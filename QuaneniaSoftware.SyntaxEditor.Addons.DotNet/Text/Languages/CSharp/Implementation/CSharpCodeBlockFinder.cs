using QuaneniaSoftware.Text.Languages.DotNet.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {

	/// <summary>
	/// Represents a block finder that uses an <see cref="ILLParseDataCodeBlockFinderScope"/> contained
	/// in an <see cref="ILanguage"/> implementation to find blocks of code.
	/// </summary>
	public class CSharpCodeBlockFinder : DotNetCodeBlockFinderBase { }
}
