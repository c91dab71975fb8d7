using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution {

	/// <summary>
	/// Specifies the kind of a resolver result.
	/// </summary>
	public enum ResolverResultKind {
		/// <summary>
		/// The namespace value.
		/// </summary>
		Namespace,

		/// <summary>
		/// The parameter value.
		/// </summary>
		Parameter,

		/// <summary>
		/// The type value.
		/// </summary>
		Type,

		/// <summary>
		/// The type member value.
		/// </summary>
		TypeMember,

		/// <summary>
		/// The variable value.
		/// </summary>
		Variable,
	}
}
