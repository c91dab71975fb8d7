using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the modifiers of a declaration.
	/// </summary>
	[Flags]
	public enum Modifiers {
		/// <summary>
		/// The none value.
		/// </summary>
		None = 0,

		/// <summary>
		/// The public value.
		/// </summary>
		Public = 0x1,

		/// <summary>
		/// The private value.
		/// </summary>
		Private = 0x2,

		/// <summary>
		/// Internal (Friend) access.
		/// </summary>
		Assembly = 0x4,

		/// <summary>
		/// Protected access.
		/// </summary>
		Family = 0x8,

		/// <summary>
		/// Protected internal (Protected Friend) access.
		/// </summary>
		FamilyOrAssembly = 0xC,

		/// <summary>
		/// The mask of the access modifiers.
		/// </summary>
		AccessMask = 0xF,

		/// <summary>
		/// The static value.
		/// </summary>
		Static = 0x10,

		/// <summary>
		/// The abstract value.
		/// </summary>
		Abstract = 0x20,

		/// <summary>
		/// The virtual value.
		/// </summary>
		Virtual = 0x40,

		/// <summary>
		/// Sealed (NotOverridable) on a member or type.
		/// </summary>
		Final = 0x80,

		/// <summary>
		/// The override value.
		/// </summary>
		Override = 0x100,

		/// <summary>
		/// Hides an inherited member (Shadows).
		/// </summary>
		New = 0x200,

		/// <summary>
		/// The read only value.
		/// </summary>
		ReadOnly = 0x400,

		/// <summary>
		/// The write only value.
		/// </summary>
		WriteOnly = 0x800,

		/// <summary>
		/// The const value.
		/// </summary>
		Const = 0x1000,

		/// <summary>
		/// The volatile value.
		/// </summary>
		Volatile = 0x2000,

		/// <summary>
		/// Implemented externally (extern, Declare).
		/// </summary>
		External = 0x4000,

		/// <summary>
		/// The unsafe value.
		/// </summary>
		Unsafe = 0x8000,

		/// <summary>
		/// The partial value.
		/// </summary>
		Partial = 0x10000,

		/// <summary>
		/// A default property.
		/// </summary>
		Default = 0x20000,

		/// <summary>
		/// The async value.
		/// </summary>
		Async = 0x40000,

		/// <summary>
		/// A custom event.
		/// </summary>
		Event = 0x80000,
	}
}
