namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using System;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Defines a programmable package.
	/// </summary>
	public interface IPackageDefinition : IKeyedObject, IPackageReference {

		/// <summary>
		/// Gets a list of packages defined within the package.
		/// </summary>
		IPackageReferenceCollection ChildPackages { get; }

		/// <summary>
		/// Gets a list of modules defined within the package.
		/// </summary>
		IModuleDefinitionCollection Modules { get; }

		/// <summary>
		/// Gets the Python version for which the package is defined.
		/// </summary>
		PythonVersion Version { get; }

	}

}
