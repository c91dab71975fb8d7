using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution {

	/// <summary>
	/// Provides the base requirements for the set of results of a resolver request.
	/// </summary>
	public interface IResolverResultSet {

		/// <summary>
		/// Gets the results.
		/// </summary>
		IResolverResultCollection Results { get; }

	}
}
