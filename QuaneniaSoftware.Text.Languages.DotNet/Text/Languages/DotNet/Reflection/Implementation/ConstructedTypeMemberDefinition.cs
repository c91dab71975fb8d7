using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{

	/// <summary>
	/// Represents a constructed member definition within a type definition.
	/// </summary>
	internal class ConstructedTypeMemberDefinition : WrappedTypeMemberDefinitionBase
	{

		// Members
		private ITypeDefinition declaringType;
		/// <summary>
		/// Passed on to the type-level mapping walk so member and type keys are built the same way.
		/// </summary>
		private bool isCaseSensitive;
		private ParameterDefinitionCollection parameters;
		private ITypeReference returnType;
		/// <summary>
		/// Method type arguments; may be null, in which case only the declaring types' mappings
		/// apply.
		/// </summary>
		private TypeReferenceCollection typeArguments;

		/// <summary>
		/// Initializes a new instance of the <see cref="ConstructedTypeMemberDefinition"/> class.
		/// </summary>
		/// <param name="wrappedMemberDef">The member definition the constructed member is based on.</param>
		/// <param name="typeArguments">The type parameters for the constructed type definition.</param>
		/// <param name="declaringType">The declaring type of this member definition.</param>
		///	<param name="isCaseSensitive">Whether member and member names are case-sensitive.</param>
		public ConstructedTypeMemberDefinition(ITypeMemberDefinition wrappedMemberDef, TypeReferenceCollection typeArguments, ITypeDefinition declaringType, bool isCaseSensitive) : base(wrappedMemberDef) {
			this.typeArguments = typeArguments;
			this.declaringType = declaringType;
			this.isCaseSensitive = isCaseSensitive;
		}

		// Constructs a reference for the reference using already mapped type parameters
		internal ITypeReference ConstructTypeReference(ITypeReference typeRef) {
			if (typeRef != null) {

				// Construct new type reference if original type reference is incomplete
				IQualifiedName originalQualifiedName = typeRef.QualifiedName;
				if (originalQualifiedName != null) {
					// Mappings are rebuilt on every call from this member's type arguments and
					// then those of the declaring types.
					Dictionary<string, TypeParameterMapping> newTypeParameterMappings = new Dictionary<string, TypeParameterMapping>();
					MapTypeParameters(newTypeParameterMappings);

					// A name that is a single type parameter is swapped for its mapped type with
					// the original pointer level and array ranks reapplied.
					TypeParameterMapping typeParameterMapping = QualifiedName.GetTypeParameterMapping(originalQualifiedName, newTypeParameterMappings, isCaseSensitive);
					if ((typeParameterMapping != null) && (typeParameterMapping.TypeDefinition != null)) {
						typeRef = typeParameterMapping.TypeDefinition.ApplyPointerLevelAndArrayRanks(originalQualifiedName.PointerLevel, (originalQualifiedName.HasArrayRankSpecifiers ? originalQualifiedName.ArrayRankSpecifiers : null));
					}
					else {
						// Otherwise type parameters inside the name are substituted, and a new
						// reference is only made when the name changed.
						IQualifiedName newQualifiedName = QualifiedName.Construct(originalQualifiedName, newTypeParameterMappings, isCaseSensitive);
						if (originalQualifiedName != newQualifiedName) {
							typeRef = TypeReference.Create(newQualifiedName);
						}
					}
				}

			}
			return typeRef;
		}

		// Maps all type parameters to the mappings data structure
		private void MapTypeParameters(IDictionary<string, TypeParameterMapping> mappings) {
			// Method type arguments are only used when their count matches the method's type
			// parameter count.
			if ((typeArguments != null) && (this.TypeParameters != null) && (typeArguments.Count == this.TypeParameters.Count)) {
				for (int index = 0; index < typeArguments.Count; index++) {
					ITypeReference typeRef = typeArguments[index];
					ITypeParameter typeParameter = this.TypeParameters[index];
					if ((typeRef != null) && (typeParameter != null) && (!String.IsNullOrEmpty(typeParameter.Name))) {
						string key = ((isCaseSensitive) ? typeParameter.Name : typeParameter.Name.ToUpperInvariant());
						// First added wins, so a method type parameter hides a type parameter of
						// the same name on a declaring type, as these are added first.
						if (!mappings.ContainsKey(key)) {
							mappings[key] = new TypeParameterMapping(typeRef);
						}
					}
				}
			}

			// Handle mappings in declaring types as well
			ConstructedTypeDefinition.MapTypeParameters(declaringType, mappings, isCaseSensitive);
		}

		/// <summary>
		/// Gets the declaring type of this member.
		/// </summary>
		/// <value>The declaring type of this member.</value>
		public override ITypeDefinition DeclaringType {
			get {
				return declaringType;
			}
		}

		/// <summary>
		/// Gets whether this member definition is for a generic method definition.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if this member definition is for a generic method definition; otherwise, <strong>false</strong>.
		/// </value>
		public override bool IsGenericMethodDefinition {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets the parameters for the method declaration.
		/// </summary>
		/// <value>The parameters for the method declaration.</value>
		public override IParameterDefinitionCollection Parameters {
			get {
				// Built on first read and cached; each parameter resolves its own type through
				// this member on first use.
				if (parameters == null) {
					parameters = new ParameterDefinitionCollection();
					if (WrappedTypeMemberDefinition.Parameters != null) {
						foreach (IParameterDefinition parameter in WrappedTypeMemberDefinition.Parameters) {
							parameters.Add(new ConstructedParameterDefinition(parameter, this));
						}
					}
					parameters.IsReadOnlyCore = true;
				}
				return parameters;
			}
		}

		/// <summary>
		/// Gets a reference to the declared type of this member.
		/// </summary>
		/// <value>A reference to the declared type of this member or null if there isn't one.</value>
		public override ITypeReference ReturnType {
			get {
				// Resolved on first read and cached; a null result is resolved again on every
				// read.
				if (returnType == null) {
					returnType = this.ConstructTypeReference(WrappedTypeMemberDefinition.ReturnType);
				}
				return returnType;
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			return "ConstructedTypeMemberDefinition[Name=" + this.Name + "]";
		}

		/// <summary>
		/// Gets the type parameters for this member.
		/// </summary>
		/// <value>The type parameters for this member.</value>
		public override ITypeReferenceCollection TypeArguments {
			get {
				if (typeArguments == null)
					return TypeReferenceCollection.Empty;
				return typeArguments;
			}
		}

	}

}
