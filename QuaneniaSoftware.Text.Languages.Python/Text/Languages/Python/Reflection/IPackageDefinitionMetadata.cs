namespace QuaneniaSoftware.Text.Languages.Python.Reflection {

	using System;

	/// <summary>
	/// Defines metadata about a package.
	/// </summary>
	/// <remarks>This is an internal type used by the package repository.</remarks>
	internal interface IPackageDefinitionMetadata {

		/// <summary>
		/// Gets a hash code that can be used to determine if the package is defined differntly.
		/// </summary>
		int HashCode { get; }

		/// <summary>
		/// Gets the path to the package.
		/// </summary>
		string Path { get; }

		/// <summary>
		/// Gets the Python version for which the package is defined.
		/// </summary>
		PythonVersion Version { get; }

	}

}
