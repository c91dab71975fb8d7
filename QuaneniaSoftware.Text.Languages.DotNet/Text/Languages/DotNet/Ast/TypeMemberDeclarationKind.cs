using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the kind of a type member declaration.
	/// </summary>
	public enum TypeMemberDeclarationKind {
		/// <summary>
		/// The constructor value.
		/// </summary>
		Constructor,

		/// <summary>
		/// The enumeration member value.
		/// </summary>
		EnumerationMember,

		/// <summary>
		/// The event value.
		/// </summary>
		Event,

		/// <summary>
		/// The field value.
		/// </summary>
		Field,

		/// <summary>
		/// The fixed size buffer value.
		/// </summary>
		FixedSizeBuffer,

		/// <summary>
		/// The interface event value.
		/// </summary>
		InterfaceEvent,

		/// <summary>
		/// The interface method value.
		/// </summary>
		InterfaceMethod,

		/// <summary>
		/// The interface property value.
		/// </summary>
		InterfaceProperty,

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
