namespace QuaneniaSoftware.Text.Languages.Python.Resolution {
	using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
	using QuaneniaSoftware.Text.Languages.Python.Reflection;
	using System;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Provides a resolver for resolving Python definitions.
	/// </summary>
	public interface IResolver {

		/// <summary>
		/// Synchronously loads a module definition.
		/// </summary>
		/// <param name="path">The path to an existing module.</param>
		/// <param name="compUnit">The compilation unit within which the statement resides.</param>
		/// <param name="allowExternalModuleLookup">Indicates if module lookup should be allowed within the shared module cache.</param>
		/// <returns>
		/// The module definition, if it exists; otherwise, <see langword="null"/>.
		/// </returns>
		IModuleDefinition LoadAndResolveModule(string path, CompilationUnit compUnit, bool allowExternalModuleLookup);

		/// <summary>
		/// Gets or sets the maximum allowed import recursion level used by the resolver.
		/// </summary>
		int MaximumImportRecursionLevel { get; set; }

		/// <summary>
		/// Gets the Python project for which the resolver exists.
		/// </summary>
		IProject Project { get; }

		/// <summary>
		/// Synchronously resolves a request.
		/// </summary>
		/// <param name="request">A resolution request.</param>
		/// <returns>
		/// A resolution result set.
		/// </returns>
		IResolverResultSet Resolve(IResolverRequest request);

		/// <summary>
		/// Gets or sets a callback for resolving an unknown type reference to a known type reference.
		/// </summary>
		/// <remarks>
		/// This property is typically used in resolving known modules at run time when the type is defined dynamically.
		/// </remarks>
		Func<IReflectionDefinition, ITypeReference> UnknownReturnTypeReferenceCallback { get; set; }

	}

}
