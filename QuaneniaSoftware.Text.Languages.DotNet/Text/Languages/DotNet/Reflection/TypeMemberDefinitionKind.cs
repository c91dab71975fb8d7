using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Specifies the kind of a type member definition.
	/// </summary>
	public enum TypeMemberDefinitionKind {
		/// <summary>
		/// The constructor value.
		/// </summary>
		Constructor,

		/// <summary>
		/// The event value.
		/// </summary>
		Event,

		/// <summary>
		/// The field value.
		/// </summary>
		Field,

		/// <summary>
		/// The method value.
		/// </summary>
		Method,

		/// <summary>
		/// The operator value.
		/// </summary>
		Operator,

		/// <summary>
		/// The property value.
		/// </summary>
		Property,
	}
}
