using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Specifies the kind of a type definition.
	/// </summary>
	public enum TypeDefinitionKind {
		/// <summary>
		/// The unknown value.
		/// </summary>
		Unknown,

		/// <summary>
		/// The class value.
		/// </summary>
		Class,

		/// <summary>
		/// The delegate value.
		/// </summary>
		Delegate,

		/// <summary>
		/// The enumeration value.
		/// </summary>
		Enumeration,

		/// <summary>
		/// The interface value.
		/// </summary>
		Interface,

		/// <summary>
		/// The structure value.
		/// </summary>
		Structure,
	}
}
