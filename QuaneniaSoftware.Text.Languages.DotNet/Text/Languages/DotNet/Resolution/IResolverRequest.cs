using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution {

	/// <summary>
	/// Provides the base requirements for a resolver request.
	/// </summary>
	public interface IResolverRequest {

		/// <summary>
		/// Gets the context.
		/// </summary>
		IDotNetContext Context { get; }

		/// <summary>
		/// Gets the expression.
		/// </summary>
		QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.Expression Expression { get; }

	}
}
