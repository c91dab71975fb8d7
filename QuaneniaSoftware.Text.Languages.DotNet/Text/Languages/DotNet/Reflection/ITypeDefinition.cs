using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a type definition.
	/// </summary>
	public interface ITypeDefinition : ITypeReference {

		/// <summary>
		/// Gets the access.
		/// </summary>
		TypeAccess Access { get; }

		/// <summary>
		/// Gets the array rank.
		/// </summary>
		int ArrayRank { get; }

		/// <summary>
		/// Gets the base types.
		/// </summary>
		ITypeReferenceCollection BaseTypes { get; }

		/// <summary>
		/// Gets the declaring type.
		/// </summary>
		ITypeDefinition DeclaringType { get; }

		/// <summary>
		/// Gets the documentation comment.
		/// </summary>
		string DocumentationComment { get; }

		/// <summary>
		/// Gets the element type.
		/// </summary>
		ITypeDefinition ElementType { get; }

		/// <summary>
		/// Gets the full name.
		/// </summary>
		string FullName { get; }

		/// <summary>
		/// Gets whether the definition is abstract.
		/// </summary>
		bool IsAbstract { get; }

		/// <summary>
		/// Gets whether the definition is advanced.
		/// </summary>
		bool IsAdvanced { get; }

		/// <summary>
		/// Gets whether the definition is anonymous.
		/// </summary>
		bool IsAnonymous { get; }

		/// <summary>
		/// Gets whether the definition is array.
		/// </summary>
		bool IsArray { get; }

		/// <summary>
		/// Gets whether the definition is by reference.
		/// </summary>
		bool IsByReference { get; }

		/// <summary>
		/// Gets whether the definition is extension.
		/// </summary>
		bool IsExtension { get; }

		/// <summary>
		/// Gets whether the definition is generic type definition.
		/// </summary>
		bool IsGenericTypeDefinition { get; }

		/// <summary>
		/// Gets whether the definition is hidden.
		/// </summary>
		bool IsHidden { get; }

		/// <summary>
		/// Gets whether the definition is nested.
		/// </summary>
		bool IsNested { get; }

		/// <summary>
		/// Gets whether the definition is obsolete.
		/// </summary>
		bool IsObsolete { get; }

		/// <summary>
		/// Gets whether the definition is pointer.
		/// </summary>
		bool IsPointer { get; }

		/// <summary>
		/// Gets whether the definition is sealed.
		/// </summary>
		bool IsSealed { get; }

		/// <summary>
		/// Gets whether the definition is standard module.
		/// </summary>
		bool IsStandardModule { get; }

		/// <summary>
		/// Gets the kind.
		/// </summary>
		TypeDefinitionKind Kind { get; }

		/// <summary>
		/// Gets the members.
		/// </summary>
		ITypeMemberDefinitionCollection Members { get; }

		/// <summary>
		/// Gets the name.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the namespace.
		/// </summary>
		string Namespace { get; }

		/// <summary>
		/// Gets the namespace declaration.
		/// </summary>
		INamespaceDeclaration NamespaceDeclaration { get; }

		/// <summary>
		/// Gets the nested types.
		/// </summary>
		ITypeDefinitionCollection NestedTypes { get; }

		/// <summary>
		/// Gets the type parameters.
		/// </summary>
		ITypeParameterCollection TypeParameters { get; }

	}
}
