using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Specifies the access of a type member; ordered from least to most visible, so members at or above Family are visible outside their assembly.
	/// </summary>
	public enum TypeMemberAccess {
		/// <summary>
		/// The private value.
		/// </summary>
		Private,

		/// <summary>
		/// Visible to derived types in the same assembly.
		/// </summary>
		FamilyAndAssembly,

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
