using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution {

	/// <summary>
	/// Provides the base requirements for a resolver result that is a type.
	/// </summary>
	public interface ITypeResolverResult : IResolverResult {

	}
}
