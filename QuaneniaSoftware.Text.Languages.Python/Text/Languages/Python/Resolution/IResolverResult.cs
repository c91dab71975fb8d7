namespace QuaneniaSoftware.Text.Languages.Python.Resolution {
	using QuaneniaSoftware.Text.Languages.Python.Reflection;
	using System;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Defines a resolver result.
	/// </summary>
	public interface IResolverResult {

		/// <summary>
		/// Gets a clone of the object.
		/// </summary>
		/// <param name="alias">The alias to associate with the clone.</param>
		/// <returns>A clone.</returns>
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Alias")]
		IResolverResult Clone(string alias);

		/// <summary>
		/// Gets the kind.
		/// </summary>
		ResolverResultKind Kind { get; }

		/// <summary>
		/// Gets the declared name of the module object within its declaring namespace.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the type (if any) of the module object.
		/// </summary>
		ITypeDefinition Type { get; }

		/// <summary>
		/// Gets a value indicating if the value of the module object is only known to be an instance of the type.
		/// </summary>
		bool TypeIsInstance { get; }

	}

}
