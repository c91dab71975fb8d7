using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a collection of parameter definitions.
	/// </summary>
	public interface IParameterDefinitionCollection : IList<IParameterDefinition> {

		/// <summary>
		/// Gets the item with the specified key.
		/// </summary>
		IParameterDefinition this[string name, bool caseSensitive] { get; }

	}
}
