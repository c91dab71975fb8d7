using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the kind of a type declaration.
	/// </summary>
	public enum TypeDeclarationKind {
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

		/// <summary>
		/// The standard module value.
		/// </summary>
		StandardModule,
	}
}
