using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

	/// <summary>
	/// Specifies what a .NET context is created for.
	/// </summary>
	public enum DotNetContextKind {
		/// <summary>
		/// The context of the offset itself: target expression, location and containing node.
		/// </summary>
		SelfAndSiblings,

		/// <summary>
		/// The context of the invocation that contains the offset, with the argument index.
		/// </summary>
		ContainingInvocation,
	}
}
