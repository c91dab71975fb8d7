using System;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution {

	/// <summary>
	/// Provides the base requirements for a resolver result that is a local variable.
	/// </summary>
	public interface IVariableResolverResult : IResolverResult {

		/// <summary>
		/// Gets the variable.
		/// </summary>
		IVariableDefinition Variable { get; }

	}
}
