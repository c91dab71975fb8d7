namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using System;
	using QuaneniaSoftware.Text.Languages.Python.Resolution;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;

	/// <summary>
	/// Defines an interface for a Python project.
	/// </summary>
	public interface IProject {

		/// <summary>
		/// Gets active modules for the project.
		/// </summary>
		IActiveModuleCollection ActiveModules { get; }

		/// <summary>
		/// Gets the resolver.
		/// </summary>
		IResolver Resolver { get; }

		/// <summary>
		/// Gets a list of search paths used for module lookup.
		/// </summary>
		IList<string> SearchPaths { get; }

		/// <summary>
		/// Gets the Python version for the project.
		/// </summary>
		PythonVersion Version { get; }

	}

}
