using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the direction of a query ordering.
	/// </summary>
	public enum OrderingDirection {
		/// <summary>
		/// The default value.
		/// </summary>
		Default,

		/// <summary>
		/// The ascending value.
		/// </summary>
		Ascending,

		/// <summary>
		/// The descending value.
		/// </summary>
		Descending,
	}
}
