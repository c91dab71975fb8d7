namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Defines a programmable module.
	/// </summary>
	public interface IModuleReference : IReflectionDefinition {

		/// <summary>
		/// Gets a value indicating whether the module is built in; otherwise, <see langword="false"/>.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Builtin")]
		bool IsBuiltin { get; }

		/// <summary>
		/// Gets the package path containing the module, or <see langword="null"/> if the package belongs to the Python distribution itself.
		/// </summary>
		string PackagePath { get; }

		/// <summary>
		/// Gets the path to the module source file.
		/// </summary>
		string Path { get; }

	}

}
