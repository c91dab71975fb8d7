using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a generic type parameter.
	/// </summary>
	public interface ITypeParameter : ITypeDefinition {

		/// <summary>
		/// Gets the declaring member.
		/// </summary>
		ITypeMemberDefinition DeclaringMember { get; }

		/// <summary>
		/// Gets whether the definition has default constructor constraint.
		/// </summary>
		bool HasDefaultConstructorConstraint { get; }

		/// <summary>
		/// Gets whether the definition has not nullable value type constraint.
		/// </summary>
		bool HasNotNullableValueTypeConstraint { get; }

		/// <summary>
		/// Gets whether the definition has reference type constraint.
		/// </summary>
		bool HasReferenceTypeConstraint { get; }

		/// <summary>
		/// Gets whether the definition is contravariant.
		/// </summary>
		bool IsContravariant { get; }

		/// <summary>
		/// Gets whether the definition is covariant.
		/// </summary>
		bool IsCovariant { get; }

		/// <summary>
		/// Gets the type parameter position.
		/// </summary>
		int TypeParameterPosition { get; }

	}
}
