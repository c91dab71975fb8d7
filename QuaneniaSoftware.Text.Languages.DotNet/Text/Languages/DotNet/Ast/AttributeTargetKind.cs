using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the target of an attribute.
	/// </summary>
	public enum AttributeTargetKind {
		/// <summary>
		/// The none value.
		/// </summary>
		None,

		/// <summary>
		/// The assembly value.
		/// </summary>
		Assembly,

		/// <summary>
		/// The module value.
		/// </summary>
		Module,

		/// <summary>
		/// The field value.
		/// </summary>
		Field,

		/// <summary>
		/// The event value.
		/// </summary>
		Event,

		/// <summary>
		/// The method value.
		/// </summary>
		Method,

		/// <summary>
		/// The parameter value.
		/// </summary>
		Parameter,

		/// <summary>
		/// The property value.
		/// </summary>
		Property,

		/// <summary>
		/// The return value.
		/// </summary>
		Return,

		/// <summary>
		/// The type value.
		/// </summary>
		Type,
	}
}
