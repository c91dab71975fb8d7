/*
 * Stores a type argument's qualified name, plus the argument itself when it is also a type
 * definition. Both are taken once in the constructor and cannot change afterwards.
 */
namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	using System;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Holds information about a type parameter's type argument.
	/// </summary>
	internal class TypeParameterMapping
	{
		public TypeParameterMapping(ITypeReference typeArgument)
		{
			if (typeArgument == null)
				throw new ArgumentNullException("typeArgument");

			this.QualifiedName = typeArgument.QualifiedName;
			// The 'as' cast yields null when the argument is only a reference rather than a
			// definition.
			this.TypeDefinition = typeArgument as ITypeDefinition;
		}

		public IQualifiedName QualifiedName
		{
			get;
			private set;
		}

		public ITypeDefinition TypeDefinition
		{
			get;
			private set;
		}
	}
}
