namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	using System;

	/// <summary>
	/// Type definition whose internal fields are filled in directly; null collection fields read
	/// back as shared empty collections.
	/// </summary>
	internal class TypeDefinition : TypeBase, ITypeDefinition {
		internal IAssemblyName assemblyName;
		internal TypeReferenceCollection baseTypes;
		internal ITypeDefinition declaringType;
		internal string documentationComment;
		internal TypeMemberDefinitionCollection members;
		internal string name;
		internal string @namespace;
		internal INamespaceDeclaration namespaceDeclaration;
		internal TypeDefinitionCollection nestedTypes;
		internal IQualifiedName qualifiedName;
		
		/// <summary>
		/// Adds a nested type.
		/// </summary>
		/// <param name="nestedType">The nested type.</param>
		internal void AddNestedType(ITypeDefinition nestedType) {
			// The collection is created read-only, so every add briefly lifts the flag and
			// restores it straight after.
			if (this.nestedTypes == null)
				this.nestedTypes = new TypeDefinitionCollection { IsReadOnlyCore = true };
			// AddInternal runs only while the flag is off; setting it back afterwards keeps
			// outside callers from changing the nested types.
			this.nestedTypes.IsReadOnlyCore = false;
			this.nestedTypes.AddInternal(nestedType);
			this.nestedTypes.IsReadOnlyCore = true;
		}
		
		#region ITypeDefinition Members

		/// <summary>
		/// Gets the <see cref="IAssemblyName"/> for this type reference.
		/// </summary>
		/// <value>The <see cref="IAssemblyName"/> for this type reference.</value>
		public override IAssemblyName AssemblyName {
			get {
				return this.assemblyName;
			}
		}
		
		/// <summary>
		/// Gets the base class <see cref="ITypeReference"/> for this type definition.
		/// </summary>
		public ITypeReferenceCollection BaseTypes {
			get {
				if (this.baseTypes == null)
					return TypeReferenceCollection.Empty;
				return this.baseTypes;
			}
		}

		/// <summary>
		/// Gets the declaring <see cref="ITypeDefinition"/> for this type definition.
		/// </summary>
		public ITypeDefinition DeclaringType {
			get {
				return this.declaringType;
			}
		}

		/// <summary>
		/// Gets the documentation comment for this type definition, if it exists.
		/// </summary>
		public string DocumentationComment {
			get {
				return this.documentationComment;
			}
		}

		/// <summary>
		/// Gets the full name of type definition.
		/// </summary>
		public string FullName {
			get {
				ITypeDefinition declaringType = this.DeclaringType;
				// The self check keeps a type that names itself as declaring type from recursing
				// forever. Nested names join with "+", so type B inside A in namespace N gives
				// "N.A+B".
				if ((declaringType != null) && (declaringType != this))
					return declaringType.FullName + "+" + Name;
				// A type in the global namespace has a null or empty namespace and yields just its
				// name, with no leading dot.
				if (!string.IsNullOrEmpty(this.Namespace))
					return this.Namespace + "." + Name;
				return Name;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this type definition is anonymous.
		/// </summary>
		/// <value>
		/// Returns <c>true</c> if this type definition is anonymous; otherwise, <c>false</c>.
		/// </value>
		public bool IsAnonymous {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this type definition is nested within another type definition.
		/// </summary>
		public bool IsNested {
			get {
				return this.declaringType != null;
			}
		}
		
		/// <summary>
		/// Determines whether this member kinda definition is a <see cref="ITypeDefinition"/>.
		/// </summary>
		/// <value>
		/// Returns <see langword="true"/>.
		/// </value>
		public override bool IsTypeDefinition {
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets the members of this type definition.
		/// </summary>
		public ITypeMemberDefinitionCollection Members {
			get {
				if (this.members == null)
					return TypeMemberDefinitionCollection.Empty;
				return this.members;
			}
		}

		/// <summary>
		/// Gets the name of this type.
		/// </summary>
		/// <value>The name of this type.</value>
		public override string Name {
			get {
				return this.name;
			}
		}

		/// <summary>
		/// Gets the namespace of this type.
		/// </summary>
		public string Namespace {
			get {
				return this.@namespace;
			}
		}

		/// <summary>
		/// Gets the <see cref="INamespaceDeclaration"/> for this type definition.
		/// </summary>
		public INamespaceDeclaration NamespaceDeclaration {
			get {
				return this.namespaceDeclaration;
			}
		}
		
		/// <summary>
		/// Gets the nested types of this type definition.
		/// </summary>
		public ITypeDefinitionCollection NestedTypes {
			get {
				if (this.nestedTypes == null)
					return TypeDefinitionCollection.Empty;
				return this.nestedTypes;
			}
		}
		
		/// <summary>
		/// Gets the <see cref="IQualifiedName"/> for this type reference.
		/// </summary>
		/// <value>The <see cref="IQualifiedName"/> for this type reference.</value>
		public override IQualifiedName QualifiedName {
			get {
				return this.qualifiedName;
			}
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents this instance.
		/// </returns>
		public override string ToString() {
			return "TypeDefinition[FullName=" + this.FullName + "]";
		}

		/// <summary>
		/// Gets the <see cref="ITypeParameterCollection"/> for this member definition.
		/// </summary>
		/// <value>The <see cref="ITypeParameterCollection"/> for this member definition.</value>
		/// <remarks>The value will be non-null for generic methods and generic types.</remarks>
		public virtual ITypeParameterCollection TypeParameters {
			get {
				return TypeParameterCollection.Empty;
			}
		}
		#endregion
	}
}
