using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a reference to a type.
	/// </summary>
	public interface ITypeReference {

		/// <summary>
		/// Gets the assembly name.
		/// </summary>
		IAssemblyName AssemblyName { get; }

		/// <summary>
		/// Gets whether the definition is generic type.
		/// </summary>
		bool IsGenericType { get; }

		/// <summary>
		/// Gets whether the definition is type definition.
		/// </summary>
		bool IsTypeDefinition { get; }

		/// <summary>
		/// Gets whether the definition is type parameter.
		/// </summary>
		bool IsTypeParameter { get; }

		/// <summary>
		/// Gets the qualified name.
		/// </summary>
		IQualifiedName QualifiedName { get; }

		/// <summary>
		/// Gets the type arguments.
		/// </summary>
		ITypeReferenceCollection TypeArguments { get; }

	}
}
