using System;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution {

	/// <summary>
	/// Provides the base requirements for a resolver result that is a type member.
	/// </summary>
	public interface ITypeMemberResolverResult : IResolverResult {

		/// <summary>
		/// Gets the member.
		/// </summary>
		ITypeMemberDefinition Member { get; }

	}
}
