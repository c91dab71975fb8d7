namespace QuaneniaSoftware.Text.Languages.Python.Resolution {
	using QuaneniaSoftware.Text.Languages.Python.Reflection;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Defines the resolution of a package.
	/// </summary>
	public interface IPackageResolverResult : IResolverResult {

		/// <summary>
		/// Gets a value indicating whether only public names may be supported when a name reference is needed.
		/// </summary>
		bool FilterByPublicNames { get; }

		/// <summary>
		/// Gets a value indicating whether the resolution is within an import statement.
		/// </summary>
		bool IsWithinImportStatement { get; }

		/// <summary>
		/// Gets the resolved package.
		/// </summary>
		IPackageReference Package { get; }

	}

}
