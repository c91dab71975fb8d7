namespace QuaneniaSoftware.Text.Languages.Python.Resolution {
	using QuaneniaSoftware.Text.Languages.Python.Reflection;

	/// <summary>
	/// Defines the resolution of a module.
	/// </summary>
	public interface IModuleResolverResult : IResolverResult {

		/// <summary>
		/// Gets a value indicating whether only public names may be supported when a name reference is needed.
		/// </summary>
		bool FilterByPublicNames { get; }

		/// <summary>
		/// Gets a value indicating whether the resolution is within an import statement.
		/// </summary>
		bool IsWithinImportStatement { get; }

		/// <summary>
		/// Gets the resolved module.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Module")]
		IModuleReference Module { get; }

	}

}
