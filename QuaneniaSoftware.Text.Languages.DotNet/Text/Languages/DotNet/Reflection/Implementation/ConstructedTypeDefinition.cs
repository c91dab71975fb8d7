using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	/// <summary>
	/// Represents a constructed type definition.
	/// </summary>
	internal class ConstructedTypeDefinition : WrappedTypeDefinitionBase
	{

		// Members
		private TypeReferenceCollection baseTypes;
		/// <summary>
		/// Null for a top-level type; set for nested types so that type arguments of enclosing
		/// types can be found.
		/// </summary>
		private ITypeDefinition declaringType;
		/// <summary>
		/// Decides whether type parameter names are compared as written or upper-cased with the
		/// invariant culture when building mapping keys.
		/// </summary>
		private bool		isCaseSensitive;
		private TypeMemberDefinitionCollection members;
		private TypeDefinitionCollection nestedTypes;
		private IQualifiedName qualifiedName;
		/// <summary>
		/// May be null or empty; TypeArguments then reports the shared empty collection.
		/// </summary>
		private TypeReferenceCollection typeArguments;

		/// <summary>
		/// Initializes a new instance of the <see cref="ConstructedTypeDefinition"/> class.
		/// </summary>
		/// <param name="wrappedTypeDef">The reference typ definition the constructed type is based on.</param>
		/// <param name="typeArguments">The type parameters for the constructed type definition.</param>
		/// <param name="declaringType">The declaring type of this type definition.</param>
		/// <param name="isCaseSensitive">Whether member and type names are case-sensitive.</param>
		public ConstructedTypeDefinition(ITypeDefinition wrappedTypeDef, TypeReferenceCollection typeArguments, ITypeDefinition declaringType, bool isCaseSensitive) : base(wrappedTypeDef) {
			this.typeArguments = typeArguments;
			this.declaringType = declaringType;
			this.isCaseSensitive = isCaseSensitive;

			// Implicitly construct the type to match names
			if ((declaringType != null) && (wrappedTypeDef.TypeParameters.Count > 0)) {
				if ((typeArguments == null) || (typeArguments.Count == 0))
					UpdateToImplicitTypeArguments();
			}
		}

		// Constructs a reference for the reference using already mapped type parameters
		private ITypeReference ConstructTypeReference(ITypeReference typeRef) {
			// A null reference, or one without a qualified name, is returned unchanged.
			if (typeRef != null) {

				// Construct new type reference if original type reference is incomplete
				IQualifiedName originalQualifiedName = typeRef.QualifiedName;
				if (originalQualifiedName != null) {

					// Mappings are rebuilt on every call, so changes to this type's or an
					// enclosing type's arguments are always picked up.
					Dictionary<string, TypeParameterMapping> newTypeParameterMappings = new Dictionary<string, TypeParameterMapping>();
					MapTypeParameters(this, newTypeParameterMappings, isCaseSensitive);

					// When the whole name is a single type parameter, the mapped type is used
					// directly and the pointer level and array ranks of the original name are
					// reapplied, so T[] with T mapped to Int32 becomes Int32[].
					TypeParameterMapping typeParameterMapping = QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.QualifiedName.GetTypeParameterMapping(originalQualifiedName, newTypeParameterMappings, isCaseSensitive);
					if ((typeParameterMapping != null) && (typeParameterMapping.TypeDefinition != null)) {
						typeRef = typeParameterMapping.TypeDefinition.ApplyPointerLevelAndArrayRanks(originalQualifiedName.PointerLevel, (originalQualifiedName.HasArrayRankSpecifiers ? originalQualifiedName.ArrayRankSpecifiers : null));
					}
					else {
						// Otherwise the parameters are substituted inside the name, such as the
						// arguments of List<T>; a new reference is only created when the name
						// actually changed.
						IQualifiedName newQualifiedName = QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.QualifiedName.Construct(originalQualifiedName, newTypeParameterMappings, isCaseSensitive);
						if (originalQualifiedName != newQualifiedName) {
							typeRef = TypeReference.Create(newQualifiedName);
						}
					}

				}

			}
			return typeRef;
		}

		/// <summary>
		/// Maps all type parameters to the <paramref name="mappings"/> data structure.
		/// </summary>
		/// <param name="typeDef">The type definition to map parameters from.</param>
		/// <param name="mappings">The data structure to store mappings in.</param>
		/// <param name="isCaseSensitive">Whether type and member names are case-sensitive.</param>
		internal static void MapTypeParameters(ITypeDefinition typeDef, IDictionary<string, TypeParameterMapping> mappings, bool isCaseSensitive) {
			// A null dictionary makes this a no-op.
			if (mappings != null) {
				// Walks from the given type out through each enclosing type, adding the mappings
				// of each level.
				while (typeDef != null) {
					// A level is skipped unless it is generic and has exactly as many type
					// arguments as type parameters, so a partly constructed type adds nothing.
					if ((typeDef.IsGenericType) && (typeDef.TypeArguments != null) && (typeDef.TypeParameters != null) && (typeDef.TypeArguments.Count == typeDef.TypeParameters.Count)) {
						for (int index = 0; index < typeDef.TypeArguments.Count; index++) {
							ITypeReference typeRef = typeDef.TypeArguments[index];
							ITypeParameter typeParameter = typeDef.TypeParameters[index];
							if ((typeRef != null) && (typeParameter != null) && (!String.IsNullOrEmpty(typeParameter.Name))) {
								// Without case sensitivity the key is upper-cased with the
								// invariant culture, so T and t map to the same key.
								string key = ((isCaseSensitive) ? typeParameter.Name : typeParameter.Name.ToUpperInvariant());
								// The first mapping added for a name wins, so an inner type's
								// parameter hides an enclosing type's parameter of the same name.
								if (!mappings.ContainsKey(key)) {
									mappings[key] = new TypeParameterMapping(typeRef);
								}
							}
						}
					}
					typeDef = typeDef.DeclaringType;
				}
			}
		}

		// Update the type arguments using implicit parameters
		private void UpdateToImplicitTypeArguments() {
			// Each type parameter of the wrapped definition is resolved through the enclosing
			// types' mappings; one with no mapping resolves to itself.
			ITypeParameterCollection typeParameters = WrappedTypeDefinition.TypeParameters;
			if (typeParameters != null) {
				typeArguments = new TypeReferenceCollection();
				foreach (ITypeParameter typeParameter in typeParameters) {
					typeArguments.Add(this.ConstructTypeReference(typeParameter));
				}
				// Left writable, unlike the other collections built here.
				typeArguments.IsReadOnlyCore = false;
			}
		}

		/// <summary>
		/// Gets the rank of the array.
		/// </summary>
		/// <value>The rank of the array.</value>
		public override int ArrayRank {
			get {
				return 0;
			}
		}

		/// <summary>
		/// Gets the base types for this type definition.
		/// </summary>
		/// <value>The base types for this type definition.</value>
		public override ITypeReferenceCollection BaseTypes {
			get {
				// Built on first read and cached, with each base type run through type argument
				// substitution.
				if (baseTypes == null) {
					baseTypes = new TypeReferenceCollection();
					if (WrappedTypeDefinition.BaseTypes != null) {
						foreach (ITypeReference baseType in WrappedTypeDefinition.BaseTypes) {
							baseTypes.Add(this.ConstructTypeReference(baseType));
						}
					}
					baseTypes.IsReadOnlyCore = true;
				}
				return baseTypes;
			}
		}

		/// <summary>
		/// Gets the declaring type of the constructor that is the current constructed type definition.
		/// </summary>
		/// <value>
		/// The declaring type of the constructor that is the current constructed type definition, or <strong>null</strong>
		/// if the type definition is not nested.
		/// </value>
		public override ITypeDefinition DeclaringType {
			get {
				return declaringType;
			}
		}

		/// <summary>
		/// Gets the element type of the array object or by-reference object or the pointer.
		/// </summary>
		/// <value>The element type of the array object or by-reference object or the pointer.</value>
		public override ITypeDefinition ElementType {
			get {
				return null;
			}
		}

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		/// <returns><strong>true</strong> if the specified object is equal to the current object; otherwise, <strong>false</strong>.</returns>
		public override bool Equals(object obj) {

			// Compare reference first
			if (obj == this)
				return true;

			// Validate type
			ConstructedTypeDefinition target = obj as ConstructedTypeDefinition;
			// Only another constructed type definition can be equal; a plain definition with the
			// same name is not.
			if (target == null)
				return false;

			// Check definition type
			if (!WrappedTypeDefinition.Equals(target.WrappedTypeDefinition))
				return false;

			// Check declaring type
			if (this.declaringType != null) {
				// Declaring types must both be null or be equal, so the same nested type under
				// differently constructed enclosing types differs.
				if ((target.declaringType == null) || (!this.declaringType.Equals(target.declaringType)))
					return false;
			}
			else if (target.declaringType != null)
				return false;

			// Check type parameters
			if ((this.typeArguments != null) && (this.typeArguments.Count > 0)) {
				// Type arguments are compared in order, and a null entry on either side makes the
				// two unequal even if both are null.
				if ((target.typeArguments == null) || (this.typeArguments.Count != target.typeArguments.Count))
					return false;
				for (int index = 0; index < this.typeArguments.Count; index++) {
					ITypeReference source1 = this.typeArguments[index];
					ITypeReference target1 = target.typeArguments[index];
					if ((source1 == null) || (target1 == null) || (!source1.Equals(target1)))
						return false;
				}
			}
			else if ((target.typeArguments != null) && (target.typeArguments.Count > 0)) {
				// A null list and an empty list are treated the same.
				return false;
			}

			// Everything matches
			return true;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current object.</returns>
		public override int GetHashCode() {
			// Combines only the wrapped definition and the argument count, which equal objects
			// always share; objects that differ only in argument values get the same hash.
			return WrappedTypeDefinition.GetHashCode() ^ ((this.typeArguments != null) ? this.typeArguments.Count : 0);
		}

		/// <summary>
		/// Gets a flag indicating whether this definition's reference-type is a reference array.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if this definition's reference-type is a reference array; otherwise, <strong>false</strong>.
		/// </value>
		public override bool IsArray {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether the current type definition represents a type reference by-reference.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if the current type definition represents a by-reference type; otherwise, <strong>false</strong>.
		/// </value>
		public override bool IsByReference {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether the current <see cref="ITypeDefinition"/>
		/// is a generic type definition.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if the current <see cref="ITypeDefinition"/> is a generic type definition;
		/// <strong>false</strong> if the current <see cref="ITypeDefinition"/> is not a generic type definition.
		/// </value>
		public override bool IsGenericTypeDefinition {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether the current type definition represents a pointer.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if the current type definition represents a pointer; otherwise, <strong>false</strong>.
		/// </value>
		public override bool IsPointer {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this type definition is sealed.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if this type definition is sealed; otherwise, <strong>false</strong>.
		/// </value>
		public override bool IsSealed {
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether the current type definition represents a type definition.
		/// </summary>
		/// <value><strong>true</strong> if the current type definition represents a type definition; otherwise, <strong>false</strong>.</value>
		public override bool IsTypeDefinition {
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether the current type definition represents a reference to a type parameter.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if the current type definition represents a type parameter; otherwise, <strong>false</strong>.
		/// </value>
		public override bool IsTypeParameter {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets the member definitions declared within this type definition.
		/// </summary>
		/// <value>The member definitions declared within this type definition.</value>
		public override ITypeMemberDefinitionCollection Members {
			get {
				// Built on first read and cached; each member is wrapped with no method type
				// arguments of its own, so only type-level mappings apply to it.
				if (members == null) {
					members = new TypeMemberDefinitionCollection();
					if (WrappedTypeDefinition.Members != null) {
						foreach (ITypeMemberDefinition member in WrappedTypeDefinition.Members) {
							members.Add(new ConstructedTypeMemberDefinition(member, null, this, isCaseSensitive));
						}
					}
					members.IsReadOnlyCore = true;
				}
				return members;
			}
		}

		/// <summary>
		/// Gets the definitions for nested types declared within this type definition.
		/// </summary>
		/// <value>The definitions for nested types declared within this type definition.</value>
		public override ITypeDefinitionCollection NestedTypes {
			get {
				// Each nested type is wrapped with this type as its declaring type and no
				// arguments of its own, which makes the constructor fill in its arguments
				// implicitly from this type.
				if (nestedTypes == null) {
					nestedTypes = new TypeDefinitionCollection();
					if (WrappedTypeDefinition.NestedTypes != null) {
						foreach (ITypeDefinition nestedType in WrappedTypeDefinition.NestedTypes)
							nestedTypes.Add(new ConstructedTypeDefinition(nestedType, null, this, isCaseSensitive));
					}
					nestedTypes.IsReadOnlyCore = true;
				}
				return nestedTypes;
			}
		}

		/// <summary>
		/// Gets the fully qualified name to this member.
		/// </summary>
		/// <value>The fully qualified name to this member.</value>
		public override IQualifiedName QualifiedName {
			get {
				if (qualifiedName == null) {
					// Built on first read and cached, so a later change to the type arguments is
					// not reflected in the name.
					qualifiedName = SourceFileLoader.CreateQualifiedName(this);
				}
				return qualifiedName;
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			return "ConstructedTypeDefinition[FullName=" + this.FullName + "]";
		}

		/// <summary>
		/// Gets the type arguments for this.
		/// </summary>
		/// <value>The type arguments for this.</value>
		public override ITypeReferenceCollection TypeArguments {
			get {
				if (typeArguments == null)
					return TypeReferenceCollection.Empty;
				return typeArguments;
			}
		}

	}

}
