using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a collection of type references.
	/// </summary>
	public interface ITypeReferenceCollection : IList<ITypeReference> {

		/// <summary>
		/// Gets the item with the specified key.
		/// </summary>
		ITypeReference this[string name, bool caseSensitive] { get; }

	}
}
