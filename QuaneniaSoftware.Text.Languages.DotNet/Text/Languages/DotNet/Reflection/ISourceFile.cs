using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a source file of a project assembly.
	/// </summary>
	public interface ISourceFile : IKeyedObject {

		/// <summary>
		/// Gets the type definitions.
		/// </summary>
		ITypeDefinitionCollection TypeDefinitions { get; }

	}
}
