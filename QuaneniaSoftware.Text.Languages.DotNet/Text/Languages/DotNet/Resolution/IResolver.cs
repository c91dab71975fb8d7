using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution {

	/// <summary>
	/// Provides the base requirements for a resolver that finds the types and members a name or expression stands for.
	/// </summary>
	public interface IResolver {

		/// <summary>
		/// Returns the result of the resolve operation.
		/// </summary>
		IResolverResultSet Resolve(IResolverRequest request);

	}
}
