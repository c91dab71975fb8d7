using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for an assembly reflected from a compiled binary.
	/// </summary>
	public interface IBinaryAssembly : IAssembly, IBinaryAssemblyMetadata {

		/// <summary>
		/// Gets the assembly references.
		/// </summary>
		IBinaryAssemblyReferenceCollection AssemblyReferences { get; }

		/// <summary>
		/// Gets the documentation.
		/// </summary>
		IAssemblyDocumentation Documentation { get; set; }

		/// <summary>
		/// Gets whether the definition has load errors.
		/// </summary>
		bool HasLoadErrors { get; }

		/// <summary>
		/// Gets the name.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Returns the result of the to tree string operation.
		/// </summary>
		string ToTreeString();

	}
}
