using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {
	/// <summary>
	/// Resolves C# names and expressions.
	/// </summary>
	/// <remarks>
	/// The rules of <see cref="ResolverBase"/> are those of C#: case-sensitive names, qualified name aliases,
	/// type parameters before nested types, and the <c>U</c>/<c>L</c> and <c>F</c>/<c>M</c> literal suffixes.
	/// </remarks>
	internal class CSharpResolver : ResolverBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpResolver"/> class.
		/// </summary>
		/// <param name="projectAssembly">The <see cref="IProjectAssembly"/> to resolve within.</param>
		public CSharpResolver(IProjectAssembly projectAssembly) : base(projectAssembly) {
		}

	}
}
