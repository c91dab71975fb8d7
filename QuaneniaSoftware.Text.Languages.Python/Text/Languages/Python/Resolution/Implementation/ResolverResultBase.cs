using QuaneniaSoftware.Text.Languages.Python.Reflection;
using System;

namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {

	/// <summary>
	/// Represents a base class that resolves the type of a symbol, variable, field, or method in a Python source document.
	/// </summary>
	internal abstract class ResolverResultBase : IResolverResult {

		/// <summary>
		///  Gets a copy of the result with a specific name alias.
		/// </summary>
		/// <param name="alias">The alias.</param>
		/// <returns>A copy of the result.</returns>
		public abstract IResolverResult Clone(string alias);

		/// <summary>
		/// Gets the <see cref="ResolverResultKind"/> of the result.
		/// </summary>
		/// <value>The <see cref="ResolverResultKind"/> of the result.</value>
		public abstract ResolverResultKind Kind { get; }

		/// <summary>
		/// Gets the name of the result.
		/// </summary>
		/// <value>The name of the result.</value>
		public abstract String Name { get; }

		/// <summary>
		/// Gets the <see cref="ITypeDefinition"/> of the result.
		/// </summary>
		/// <value>The <see cref="ITypeDefinition"/> of the result.</value>
		public abstract ITypeDefinition Type { get; }

		/// <summary>
		/// Gets whether the result is an instance of <see cref="Type"/> or a <see cref="Type"/> wrapper around it.
		/// </summary>
		/// <value>Whether the result is an instance of <see cref="Type"/> or a <see cref="Type"/> wrapper around it.</value>
		public abstract Boolean TypeIsInstance { get; }

	}

}
