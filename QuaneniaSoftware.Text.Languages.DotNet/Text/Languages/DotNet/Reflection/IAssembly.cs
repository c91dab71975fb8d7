using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for an assembly, compiled or built from source.
	/// </summary>
	public interface IAssembly {

		/// <summary>
		/// Gets the global namespace.
		/// </summary>
		INamespaceDefinition GlobalNamespace { get; }

		/// <summary>
		/// Gets the namespaces.
		/// </summary>
		INamespaceDefinitionCollection Namespaces { get; }

		/// <summary>
		/// Gets the assembly name.
		/// </summary>
		IAssemblyName GetAssemblyName();

	}
}
