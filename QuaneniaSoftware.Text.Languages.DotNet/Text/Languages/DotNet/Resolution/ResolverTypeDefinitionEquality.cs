using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution {

	/// <summary>
	/// Specifies how two type definitions compare during resolution.
	/// </summary>
	public enum ResolverTypeDefinitionEquality {
		/// <summary>
		/// The types are the same.
		/// </summary>
		Same,

		/// <summary>
		/// The types differ.
		/// </summary>
		Different,

		/// <summary>
		/// The types are constructions of the same generic type whose type arguments are not all the same.
		/// </summary>
		GenericClose,

		/// <summary>
		/// The types are constructions of the same generic type whose type arguments are related by variance.
		/// </summary>
		GenericCovariant,
	}
}
