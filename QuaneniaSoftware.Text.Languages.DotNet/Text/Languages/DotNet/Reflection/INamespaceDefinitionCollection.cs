using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a collection of namespace definitions.
	/// </summary>
	public interface INamespaceDefinitionCollection : IList<INamespaceDefinition> {

		/// <summary>
		/// Gets the item with the specified key.
		/// </summary>
		INamespaceDefinition this[string name, bool caseSensitive] { get; }

	}
}
