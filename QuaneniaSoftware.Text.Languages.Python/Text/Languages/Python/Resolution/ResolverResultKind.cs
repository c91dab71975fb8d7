namespace QuaneniaSoftware.Text.Languages.Python.Resolution {
	using System;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Specifies the resolva result kind.
	/// </summary>
	public enum ResolverResultKind {

		/// <summary>
		/// A package.
		/// </summary>
		Package,

		/// <summary>
		/// A module.
		/// </summary>
		Module,

		/// <summary>
		/// A type.
		/// </summary>
		Type,

		/// <summary>
		/// A field.
		/// </summary>
		Field,

		/// <summary>
		/// A function.
		/// </summary>
		Function,

		/// <summary>
		/// A parameter.
		/// </summary>
		Parameter,

		/// <summary>
		/// A variable.
		/// </summary>
		Variable

	}

}
