using QuaneniaSoftware.Text.Languages.DotNet.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {

	/// <summary>
	/// Represents the options a <see cref="CSharpGrammar"/> is built with.
	/// </summary>
	public class CSharpGrammarOptions : DotNetGrammarOptionsBase {
	}

}
