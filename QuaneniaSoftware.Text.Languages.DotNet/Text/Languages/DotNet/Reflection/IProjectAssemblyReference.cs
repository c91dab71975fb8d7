using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a reference from a project assembly to another assembly.
	/// </summary>
	public interface IProjectAssemblyReference {

		/// <summary>
		/// Gets the assembly.
		/// </summary>
		IAssembly Assembly { get; }

		/// <summary>
		/// Gets the assembly name.
		/// </summary>
		IAssemblyName AssemblyName { get; }

	}
}
