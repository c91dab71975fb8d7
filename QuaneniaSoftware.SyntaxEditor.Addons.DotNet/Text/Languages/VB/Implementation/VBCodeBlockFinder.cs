using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Lexing;
namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// Represents a class that implements the <see cref="ICodeBlockFinder"/> interface for VB documents.
	/// </summary>
	public class VBCodeBlockFinder : DotNetCodeBlockFinderBase {
		
		/// <summary>
		/// Initializes a new instance of the <b>VBCodeBlockFinder</b> class.
		/// </summary>
		public VBCodeBlockFinder() : base() {}
	}
}
