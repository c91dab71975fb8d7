using System;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;

namespace QuaneniaSoftware.Text.Languages.DotNet.Resolution {

	/// <summary>
	/// Provides the base requirements for a result of a resolver request.
	/// </summary>
	public interface IResolverResult {

		/// <summary>
		/// Gets the kind.
		/// </summary>
		ResolverResultKind Kind { get; }

		/// <summary>
		/// Gets the name.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the type.
		/// </summary>
		ITypeReference Type { get; }

		/// <summary>
		/// Gets the type is instance.
		/// </summary>
		bool TypeIsInstance { get; }

	}
}
