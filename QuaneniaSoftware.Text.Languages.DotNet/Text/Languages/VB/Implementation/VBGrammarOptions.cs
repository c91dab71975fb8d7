using QuaneniaSoftware.Text.Languages.DotNet.Implementation;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// Represents the options to used to create a <see cref="VBGrammar"/>.
	/// </summary>
	public class VBGrammarOptions : DotNetGrammarOptionsBase, IVBGrammarOptions {
	}
}
