using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a collection of type member definitions.
	/// </summary>
	public interface ITypeMemberDefinitionCollection : IList<ITypeMemberDefinition> {

		/// <summary>
		/// Gets the item with the specified key.
		/// </summary>
		IEnumerable<ITypeMemberDefinition> this[string name, bool caseSensitive] { get; }

	}
}
