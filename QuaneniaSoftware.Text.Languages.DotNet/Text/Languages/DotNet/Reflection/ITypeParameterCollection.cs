using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a collection of type parameters.
	/// </summary>
	public interface ITypeParameterCollection : IList<ITypeParameter> {

		/// <summary>
		/// Gets the item with the specified key.
		/// </summary>
		ITypeParameter this[string name, bool caseSensitive] { get; }

	}
}
