using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection {

	/// <summary>
	/// Represents a collection of <see cref="IModuleDefinition"/> instances for active modules.
	/// </summary>
	public interface IActiveModuleCollection : IKeyedObservableCollection<IModuleDefinition> {

		/// <summary>
		/// Adds a new active module to the catalog.
		/// </summary>
		/// <param name="sourceFileKey">The source file key.</param>
		/// <param name="compilationUnit">The <see cref="CompilationUnit"/>.</param>
		/// <returns>A new <see cref="IModuleDefinition"/> instance.</returns>
		IModuleDefinition Add(string sourceFileKey, CompilationUnit compilationUnit);

	}

}
