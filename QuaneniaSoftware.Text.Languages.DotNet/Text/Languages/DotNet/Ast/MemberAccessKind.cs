using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the kind of a member access.
	/// </summary>
	public enum MemberAccessKind {
		/// <summary>
		/// An access through a target expression or none.
		/// </summary>
		Default,

		/// <summary>
		/// An access qualified by the global namespace (global:: or Global.).
		/// </summary>
		Global,

		/// <summary>
		/// An access through a pointer (->).
		/// </summary>
		Pointer,

		/// <summary>
		/// A dictionary member access (!) in VB.
		/// </summary>
		Dictionary,

		/// <summary>
		/// An XML attribute axis access in VB.
		/// </summary>
		XmlAttribute,

		/// <summary>
		/// An XML child axis access in VB.
		/// </summary>
		XmlChild,

		/// <summary>
		/// An XML descendant axis access in VB.
		/// </summary>
		XmlDescendant,
	}
}
