using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a reference from a compiled assembly to another assembly.
	/// </summary>
	public interface IBinaryAssemblyReference {

		/// <summary>
		/// Gets the assembly name.
		/// </summary>
		IAssemblyName AssemblyName { get; }

	}
}
