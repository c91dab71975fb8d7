namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	/// <summary>
	/// Defines a programmable reflection definition that has a version range.
	/// </summary>
	/// <remarks>This is an internal type used by the package repository.</remarks>
	internal interface IVersionedReflectionDefinition : IReflectionDefinition {

		/// <summary>
		/// Gets the Python version range for which the type is defined.
		/// </summary>
		PythonVersionRange VersionRange { get; }

	}

}
