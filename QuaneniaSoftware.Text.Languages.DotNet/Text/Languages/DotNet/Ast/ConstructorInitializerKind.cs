using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the kind of a constructor initializer.
	/// </summary>
	public enum ConstructorInitializerKind {
		/// <summary>
		/// The none value.
		/// </summary>
		None,

		/// <summary>
		/// The base value.
		/// </summary>
		Base,

		/// <summary>
		/// The this value.
		/// </summary>
		This,
	}
}
