using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the variance of a generic type parameter.
	/// </summary>
	public enum VarianceAnnotation {
		/// <summary>
		/// The none value.
		/// </summary>
		None,

		/// <summary>
		/// The covariant value.
		/// </summary>
		Covariant,

		/// <summary>
		/// The contravariant value.
		/// </summary>
		Contravariant,
	}
}
