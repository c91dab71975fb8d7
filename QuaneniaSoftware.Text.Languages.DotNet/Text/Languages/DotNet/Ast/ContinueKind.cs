using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast {

	/// <summary>
	/// Specifies the loop that a VB Continue statement continues.
	/// </summary>
	public enum ContinueKind {
		/// <summary>
		/// The do value.
		/// </summary>
		Do,

		/// <summary>
		/// The for value.
		/// </summary>
		For,

		/// <summary>
		/// The while value.
		/// </summary>
		While,
	}
}
