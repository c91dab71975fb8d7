using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the block that a VB Exit statement leaves.
	/// </summary>
	public enum ExitKind {
		/// <summary>
		/// The do value.
		/// </summary>
		Do,

		/// <summary>
		/// The for value.
		/// </summary>
		For,

		/// <summary>
		/// The function value.
		/// </summary>
		Function,

		/// <summary>
		/// The property value.
		/// </summary>
		Property,

		/// <summary>
		/// The select value.
		/// </summary>
		Select,

		/// <summary>
		/// The sub value.
		/// </summary>
		Sub,

		/// <summary>
		/// The try value.
		/// </summary>
		Try,

		/// <summary>
		/// The while value.
		/// </summary>
		While,
	}
}
