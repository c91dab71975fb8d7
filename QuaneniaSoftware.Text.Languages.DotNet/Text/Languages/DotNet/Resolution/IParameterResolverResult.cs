using System;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution {

	/// <summary>
	/// Provides the base requirements for a resolver result that is a parameter.
	/// </summary>
	public interface IParameterResolverResult : IResolverResult {

		/// <summary>
		/// Gets the parameter.
		/// </summary>
		IParameterDefinition Parameter { get; }

	}
}
