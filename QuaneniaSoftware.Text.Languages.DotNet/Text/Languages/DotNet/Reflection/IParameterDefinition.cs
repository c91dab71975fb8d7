using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a parameter definition.
	/// </summary>
	public interface IParameterDefinition {

		/// <summary>
		/// Gets the declaring member.
		/// </summary>
		ITypeMemberDefinition DeclaringMember { get; }

		/// <summary>
		/// Gets whether the definition is by reference.
		/// </summary>
		bool IsByReference { get; }

		/// <summary>
		/// Gets whether the definition is extension.
		/// </summary>
		bool IsExtension { get; }

		/// <summary>
		/// Gets whether the definition is optional.
		/// </summary>
		bool IsOptional { get; }

		/// <summary>
		/// Gets whether the definition is output.
		/// </summary>
		bool IsOutput { get; }

		/// <summary>
		/// Gets whether the definition is parameter array.
		/// </summary>
		bool IsParameterArray { get; }

		/// <summary>
		/// Gets the name.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the type.
		/// </summary>
		ITypeReference Type { get; }

	}
}
