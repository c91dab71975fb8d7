namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Defines a programmable package reference.
	/// </summary>
	public interface IPackageReference : IReflectionDefinition {

		/// <summary>
		/// Gets the path to the compiled package source directory.
		/// </summary>
		string Path { get; }

	}

}
