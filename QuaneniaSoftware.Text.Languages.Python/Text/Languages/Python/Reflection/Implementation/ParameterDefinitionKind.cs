namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	using System;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Identifies the kind of a <see cref="ParameterDefinition"/>.
	/// </summary>
	internal enum ParameterDefinitionKind {

		/// <summary>
		/// A normal parameter.
		/// </summary>
		Normal = 0,

		/// <summary>
		/// An optional parameter.
		/// </summary>
		Optional = 1,

		/// <summary>
		/// An intrinsic tuple parameter.
		/// </summary>
		Tuple = 2,

		/// <summary>
		/// An intrinsic dictionary parameter.
		/// </summary>
		Dictionary = 3,

	}

}
