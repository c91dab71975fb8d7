using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a local variable definition.
	/// </summary>
	public interface IVariableDefinition {

		/// <summary>
		/// Gets the declaring member.
		/// </summary>
		ITypeMemberDefinition DeclaringMember { get; }

		/// <summary>
		/// Gets whether the definition is range variable.
		/// </summary>
		bool IsRangeVariable { get; }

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
