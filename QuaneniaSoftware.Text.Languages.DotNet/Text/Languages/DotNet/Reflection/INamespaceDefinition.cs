using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a namespace definition.
	/// </summary>
	public interface INamespaceDefinition {

		/// <summary>
		/// Gets the children.
		/// </summary>
		INamespaceDefinitionCollection Children { get; }

		/// <summary>
		/// Gets the extension methods.
		/// </summary>
		ITypeMemberDefinitionCollection ExtensionMethods { get; }

		/// <summary>
		/// Gets the full name.
		/// </summary>
		string FullName { get; }

		/// <summary>
		/// Gets the name.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the standard modules.
		/// </summary>
		ITypeDefinitionCollection StandardModules { get; }

		/// <summary>
		/// Gets the types.
		/// </summary>
		ITypeDefinitionCollection Types { get; }

		/// <summary>
		/// Returns the result of the to tree string operation.
		/// </summary>
		string ToTreeString(int indentLevel);

	}
}
