using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a collection of type definitions.
	/// </summary>
	public interface ITypeDefinitionCollection : IList<ITypeDefinition> {

		/// <summary>
		/// Gets the item with the specified key.
		/// </summary>
		ITypeDefinition this[string name, bool caseSensitive] { get; }

	}
}
