using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a namespace declaration in a source file, with the using directives in effect there.
	/// </summary>
	public interface INamespaceDeclaration {

		/// <summary>
		/// Gets the aliased using directives.
		/// </summary>
		IList<IAliasedUsingDirective> AliasedUsingDirectives { get; }

		/// <summary>
		/// Gets the external alias directives.
		/// </summary>
		IList<IExternalAliasDirective> ExternalAliasDirectives { get; }

		/// <summary>
		/// Gets the full name.
		/// </summary>
		string FullName { get; }

		/// <summary>
		/// Gets the name.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the parent.
		/// </summary>
		INamespaceDeclaration Parent { get; }

		/// <summary>
		/// Gets the using directives.
		/// </summary>
		IList<IUsingDirective> UsingDirectives { get; }

	}
}
