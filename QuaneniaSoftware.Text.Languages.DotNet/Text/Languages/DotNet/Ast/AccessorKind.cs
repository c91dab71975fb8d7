using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the kind of an accessor.
	/// </summary>
	public enum AccessorKind {
		/// <summary>
		/// The get value.
		/// </summary>
		Get,

		/// <summary>
		/// The set value.
		/// </summary>
		Set,

		/// <summary>
		/// The add value.
		/// </summary>
		Add,

		/// <summary>
		/// The remove value.
		/// </summary>
		Remove,

		/// <summary>
		/// The raise value.
		/// </summary>
		Raise,
	}
}
