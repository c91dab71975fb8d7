using System;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution {

	/// <summary>
	/// Provides the base requirements for a resolver result that is a namespace.
	/// </summary>
	public interface INamespaceResolverResult : IResolverResult {

		/// <summary>
		/// Gets the definitions.
		/// </summary>
		INamespaceDefinitionCollection Definitions { get; }

		/// <summary>
		/// Gets the full name.
		/// </summary>
		string FullName { get; }

	}
}
