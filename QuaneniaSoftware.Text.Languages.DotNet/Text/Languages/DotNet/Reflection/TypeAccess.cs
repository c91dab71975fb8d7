using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Specifies the access of a type; ordered from least to most visible.
	/// </summary>
	public enum TypeAccess {
		/// <summary>
		/// The private value.
		/// </summary>
		Private,

		/// <summary>
		/// The assembly value.
		/// </summary>
		Assembly,

		/// <summary>
		/// The family value.
		/// </summary>
		Family,

		/// <summary>
		/// The family or assembly value.
		/// </summary>
		FamilyOrAssembly,

		/// <summary>
		/// The public value.
		/// </summary>
		Public,
	}
}
