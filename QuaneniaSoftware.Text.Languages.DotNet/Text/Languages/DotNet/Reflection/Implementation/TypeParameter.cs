/*
 * Describes a generic type parameter using its name, its position, its declaring type or member,
 * and GenericParameterAttributes flags. The constraint and variance properties each test one flag.
 * Properties that have no meaning for a type parameter return fixed values: empty shared
 * collections, null, or an empty string.
 */
namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	using System;
	using System.Reflection;

	/// <summary>
	/// Represents a type parameter.
	/// </summary>
	internal class TypeParameter : TypeBase, ITypeParameter
	{
		/// <summary>
		/// Flags that the constraint and variance properties test; BaseTypes also uses them when no
		/// explicit base types are set.
		/// </summary>
		internal GenericParameterAttributes attributes;
		internal TypeReferenceCollection baseTypes;
		internal ITypeMemberDefinition declaringMember;
		internal ITypeDefinition declaringType;
		internal string name;
		/// <summary>
		/// Position within the declaring type parameter list, returned unchanged by
		/// TypeParameterPosition.
		/// </summary>
		internal int typeParameterPosition;

		/// <summary>
		/// When no base types were assigned, a shared read-only collection is returned:
		/// System.ValueType for a struct constraint, otherwise System.Object.
		/// </summary>
		public ITypeReferenceCollection BaseTypes
		{
			get
			{
				if (this.baseTypes == null)
				{
					if ((this.attributes & GenericParameterAttributes.NotNullableValueTypeConstraint) == GenericParameterAttributes.NotNullableValueTypeConstraint)
						return TypeReferenceCollection.ValueTypeOnly;
					else
						return TypeReferenceCollection.ObjectOnly;
				}
				else
					return this.baseTypes;
			}
		}

		public ITypeMemberDefinition DeclaringMember
		{
			get
			{
				return this.declaringMember;
			}
		}

		public ITypeDefinition DeclaringType
		{
			get
			{
				return this.declaringType;
			}
		}

		public string DocumentationComment
		{
			get
			{
				return null;
			}
		}

		public string FullName
		{
			get
			{
				return this.name;
			}
		}

		public bool HasDefaultConstructorConstraint
		{
			get
			{
				return (this.attributes & GenericParameterAttributes.DefaultConstructorConstraint) == GenericParameterAttributes.DefaultConstructorConstraint;
			}
		}

		public bool HasNotNullableValueTypeConstraint
		{
			get
			{
				return (this.attributes & GenericParameterAttributes.NotNullableValueTypeConstraint) == GenericParameterAttributes.NotNullableValueTypeConstraint;
			}
		}

		public bool HasReferenceTypeConstraint
		{
			get
			{
				return (this.attributes & GenericParameterAttributes.ReferenceTypeConstraint) == GenericParameterAttributes.ReferenceTypeConstraint;
			}
		}

		public bool IsAnonymous
		{
			get
			{
				return false;
			}
		}

		public bool IsContravariant
		{
			get
			{
				return (this.attributes & GenericParameterAttributes.Contravariant) == GenericParameterAttributes.Contravariant;
			}
		}

		public bool IsCovariant
		{
			get
			{
				return (this.attributes & GenericParameterAttributes.Covariant) == GenericParameterAttributes.Covariant;
			}
		}

		/// <summary>
		/// A type parameter always counts as nested.
		/// </summary>
		public bool IsNested
		{
			get
			{
				return true;
			}
		}

		public override bool IsTypeParameter
		{
			get
			{
				return true;
			}
		}

		public ITypeMemberDefinitionCollection Members
		{
			get
			{
				return TypeMemberDefinitionCollection.Empty;
			}
		}

		public override string Name
		{
			get
			{
				return this.name;
			}
		}

		public string Namespace
		{
			get
			{
				return String.Empty;
			}
		}

		public INamespaceDeclaration NamespaceDeclaration
		{
			get
			{
				return null;
			}
		}

		public ITypeDefinitionCollection NestedTypes
		{
			get
			{
				return TypeDefinitionCollection.Empty;
			}
		}

		/// <summary>
		/// Builds a new single-part qualified name from the bare name on every call, with no
		/// namespace parts.
		/// </summary>
		public override IQualifiedName QualifiedName
		{
			get
			{
				return new QualifiedName(null, false, new ISimpleName[] { new SimpleName(this.name) });
			}
		}

		public override string ToString()
		{
			return "TypeParameter[Name=" + this.Name + "]";
		}

		public int TypeParameterPosition
		{
			get
			{
				return this.typeParameterPosition;
			}
		}
	
		public ITypeParameterCollection TypeParameters
		{
			get
			{
				return TypeParameterCollection.Empty;
			}
		}
	}
}
