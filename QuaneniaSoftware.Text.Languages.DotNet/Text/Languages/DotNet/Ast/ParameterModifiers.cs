using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the modifiers of a parameter.
	/// </summary>
	[Flags]
	public enum ParameterModifiers {
		/// <summary>
		/// The none value.
		/// </summary>
		None = 0,

		/// <summary>
		/// The by reference value.
		/// </summary>
		ByReference = 0x1,

		/// <summary>
		/// The output value.
		/// </summary>
		Output = 0x2,

		/// <summary>
		/// The parameter array value.
		/// </summary>
		ParameterArray = 0x4,

		/// <summary>
		/// The optional value.
		/// </summary>
		Optional = 0x8,

		/// <summary>
		/// The extension value.
		/// </summary>
		Extension = 0x10,
	}
}
