using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Languages.DotNet.Resolution;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for an assembly built from the source files of a project.
	/// </summary>
	public interface IProjectAssembly : IAssembly {

		/// <summary>
		/// Gets the assembly references.
		/// </summary>
		IProjectAssemblyReferenceCollection AssemblyReferences { get; }

		/// <summary>
		/// Gets the resolver.
		/// </summary>
		IResolver Resolver { get; }

		/// <summary>
		/// Gets the source files.
		/// </summary>
		ISourceFileCollection SourceFiles { get; }

	}
}
