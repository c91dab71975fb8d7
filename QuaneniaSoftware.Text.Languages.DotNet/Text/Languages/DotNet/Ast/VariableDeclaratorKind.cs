using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the kind of a variable declarator.
	/// </summary>
	public enum VariableDeclaratorKind {
		/// <summary>
		/// The unknown value.
		/// </summary>
		Unknown,

		/// <summary>
		/// The variable value.
		/// </summary>
		Variable,

		/// <summary>
		/// The constant value.
		/// </summary>
		Constant,
	}
}
