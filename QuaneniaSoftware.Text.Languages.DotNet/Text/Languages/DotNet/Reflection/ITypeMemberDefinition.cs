using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a type member definition.
	/// </summary>
	public interface ITypeMemberDefinition {

		/// <summary>
		/// Gets the access.
		/// </summary>
		TypeMemberAccess Access { get; }

		/// <summary>
		/// Gets the declaring type.
		/// </summary>
		ITypeDefinition DeclaringType { get; }

		/// <summary>
		/// Gets the documentation comment.
		/// </summary>
		string DocumentationComment { get; }

		/// <summary>
		/// Gets the extension type.
		/// </summary>
		ITypeDefinition ExtensionType { get; }

		/// <summary>
		/// Gets whether the definition is abstract.
		/// </summary>
		bool IsAbstract { get; }

		/// <summary>
		/// Gets whether the definition is advanced.
		/// </summary>
		bool IsAdvanced { get; }

		/// <summary>
		/// Gets whether the definition is async.
		/// </summary>
		bool IsAsync { get; }

		/// <summary>
		/// Gets whether the definition is default.
		/// </summary>
		bool IsDefault { get; }

		/// <summary>
		/// Gets whether the definition is extension.
		/// </summary>
		bool IsExtension { get; }

		/// <summary>
		/// Gets whether the definition is final.
		/// </summary>
		bool IsFinal { get; }

		/// <summary>
		/// Gets whether the definition is generic method.
		/// </summary>
		bool IsGenericMethod { get; }

		/// <summary>
		/// Gets whether the definition is generic method definition.
		/// </summary>
		bool IsGenericMethodDefinition { get; }

		/// <summary>
		/// Gets whether the definition is hidden.
		/// </summary>
		bool IsHidden { get; }

		/// <summary>
		/// Gets whether the definition is implicit default constructor.
		/// </summary>
		bool IsImplicitDefaultConstructor { get; }

		/// <summary>
		/// Gets whether the definition is literal.
		/// </summary>
		bool IsLiteral { get; }

		/// <summary>
		/// Gets whether the definition is obsolete.
		/// </summary>
		bool IsObsolete { get; }

		/// <summary>
		/// Gets whether the definition is read only.
		/// </summary>
		bool IsReadOnly { get; }

		/// <summary>
		/// Gets whether the definition is static.
		/// </summary>
		bool IsStatic { get; }

		/// <summary>
		/// Gets whether the definition is virtual.
		/// </summary>
		bool IsVirtual { get; }

		/// <summary>
		/// Gets whether the definition is write only.
		/// </summary>
		bool IsWriteOnly { get; }

		/// <summary>
		/// Gets the kind.
		/// </summary>
		TypeMemberDefinitionKind Kind { get; }

		/// <summary>
		/// Gets the name.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the parameters.
		/// </summary>
		IParameterDefinitionCollection Parameters { get; }

		/// <summary>
		/// Gets the return type.
		/// </summary>
		ITypeReference ReturnType { get; }

		/// <summary>
		/// Gets the type arguments.
		/// </summary>
		ITypeReferenceCollection TypeArguments { get; }

		/// <summary>
		/// Gets the type parameters.
		/// </summary>
		ITypeParameterCollection TypeParameters { get; }

	}
}
