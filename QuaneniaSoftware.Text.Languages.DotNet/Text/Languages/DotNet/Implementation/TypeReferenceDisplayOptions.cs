using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

	/// <summary>
	/// Specifies how a type reference is displayed.
	/// </summary>
	[Flags]
	public enum TypeReferenceDisplayOptions {
		/// <summary>
		/// The none value.
		/// </summary>
		None = 0,

		/// <summary>
		/// Show the full name, including the namespace.
		/// </summary>
		FullName = 0x1,

		/// <summary>
		/// Show language keywords for native types (int, Integer).
		/// </summary>
		UseNativeTypeKeywords = 0x2,

		/// <summary>
		/// Allow type names to be highlighted.
		/// </summary>
		CanHighlightTypeNames = 0x4,
	}
}
