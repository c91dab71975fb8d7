namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// The base class of type definitions that stand for another definition (pointer, by-reference,
	/// array and constructed generic types); every member reads through to the wrapped definition
	/// unless a derived class overrides it.
	/// </summary>
	internal abstract class WrappedTypeDefinitionBase : ITypeDefinition {

		private ITypeDefinition wrappedTypeDef;

		/// <summary>
		/// Initializes a new instance of the <see cref="WrappedTypeDefinitionBase"/> class.
		/// </summary>
		/// <param name="wrappedTypeDef">The <see cref="ITypeDefinition"/> to wrap.</param>
		protected WrappedTypeDefinitionBase(ITypeDefinition wrappedTypeDef) {
			if (wrappedTypeDef == null) throw new System.ArgumentNullException("wrappedTypeDef");
			this.wrappedTypeDef = wrappedTypeDef;
		}

		#region ITypeDefinition Members

		/// <summary>
		/// Gets the access of the wrapped definition.
		/// </summary>
		public virtual TypeAccess Access {
			get { return this.wrappedTypeDef.Access; }
		}

		/// <summary>
		/// Gets the array rank of the wrapped definition.
		/// </summary>
		public virtual int ArrayRank {
			get { return this.wrappedTypeDef.ArrayRank; }
		}

		/// <summary>
		/// Gets the assembly name of the wrapped definition.
		/// </summary>
		public virtual IAssemblyName AssemblyName {
			get { return this.wrappedTypeDef.AssemblyName; }
		}

		/// <summary>
		/// Gets the base types of the wrapped definition.
		/// </summary>
		public virtual ITypeReferenceCollection BaseTypes {
			get { return this.wrappedTypeDef.BaseTypes; }
		}

		/// <summary>
		/// Gets the declaring type of the wrapped definition.
		/// </summary>
		public virtual ITypeDefinition DeclaringType {
			get { return this.wrappedTypeDef.DeclaringType; }
		}

		/// <summary>
		/// Gets the documentation comment of the wrapped definition.
		/// </summary>
		public virtual string DocumentationComment {
			get { return this.wrappedTypeDef.DocumentationComment; }
		}

		/// <summary>
		/// Gets the element type of the wrapped definition.
		/// </summary>
		public virtual ITypeDefinition ElementType {
			get { return this.wrappedTypeDef.ElementType; }
		}

		/// <summary>
		/// Gets the full name of the wrapped definition.
		/// </summary>
		public virtual string FullName {
			get { return this.wrappedTypeDef.FullName; }
		}

		/// <summary>
		/// Gets the is abstract of the wrapped definition.
		/// </summary>
		public virtual bool IsAbstract {
			get { return this.wrappedTypeDef.IsAbstract; }
		}

		/// <summary>
		/// Gets the is advanced of the wrapped definition.
		/// </summary>
		public virtual bool IsAdvanced {
			get { return this.wrappedTypeDef.IsAdvanced; }
		}

		/// <summary>
		/// Gets the is anonymous of the wrapped definition.
		/// </summary>
		public virtual bool IsAnonymous {
			get { return this.wrappedTypeDef.IsAnonymous; }
		}

		/// <summary>
		/// Gets the is array of the wrapped definition.
		/// </summary>
		public virtual bool IsArray {
			get { return this.wrappedTypeDef.IsArray; }
		}

		/// <summary>
		/// Gets the is by reference of the wrapped definition.
		/// </summary>
		public virtual bool IsByReference {
			get { return this.wrappedTypeDef.IsByReference; }
		}

		/// <summary>
		/// Gets the is extension of the wrapped definition.
		/// </summary>
		public virtual bool IsExtension {
			get { return this.wrappedTypeDef.IsExtension; }
		}

		/// <summary>
		/// Gets the is generic type of the wrapped definition.
		/// </summary>
		public virtual bool IsGenericType {
			get { return this.wrappedTypeDef.IsGenericType; }
		}

		/// <summary>
		/// Gets the is generic type definition of the wrapped definition.
		/// </summary>
		public virtual bool IsGenericTypeDefinition {
			get { return this.wrappedTypeDef.IsGenericTypeDefinition; }
		}

		/// <summary>
		/// Gets the is hidden of the wrapped definition.
		/// </summary>
		public virtual bool IsHidden {
			get { return this.wrappedTypeDef.IsHidden; }
		}

		/// <summary>
		/// Gets the is nested of the wrapped definition.
		/// </summary>
		public virtual bool IsNested {
			get { return this.wrappedTypeDef.IsNested; }
		}

		/// <summary>
		/// Gets the is obsolete of the wrapped definition.
		/// </summary>
		public virtual bool IsObsolete {
			get { return this.wrappedTypeDef.IsObsolete; }
		}

		/// <summary>
		/// Gets the is pointer of the wrapped definition.
		/// </summary>
		public virtual bool IsPointer {
			get { return this.wrappedTypeDef.IsPointer; }
		}

		/// <summary>
		/// Gets the is sealed of the wrapped definition.
		/// </summary>
		public virtual bool IsSealed {
			get { return this.wrappedTypeDef.IsSealed; }
		}

		/// <summary>
		/// Gets the is standard module of the wrapped definition.
		/// </summary>
		public virtual bool IsStandardModule {
			get { return this.wrappedTypeDef.IsStandardModule; }
		}

		/// <summary>
		/// Gets the is type definition of the wrapped definition.
		/// </summary>
		public virtual bool IsTypeDefinition {
			get { return this.wrappedTypeDef.IsTypeDefinition; }
		}

		/// <summary>
		/// Gets the is type parameter of the wrapped definition.
		/// </summary>
		public virtual bool IsTypeParameter {
			get { return this.wrappedTypeDef.IsTypeParameter; }
		}

		/// <summary>
		/// Gets the kind of the wrapped definition.
		/// </summary>
		public virtual TypeDefinitionKind Kind {
			get { return this.wrappedTypeDef.Kind; }
		}

		/// <summary>
		/// Gets the members of the wrapped definition.
		/// </summary>
		public virtual ITypeMemberDefinitionCollection Members {
			get { return this.wrappedTypeDef.Members; }
		}

		/// <summary>
		/// Gets the name of the wrapped definition.
		/// </summary>
		public virtual string Name {
			get { return this.wrappedTypeDef.Name; }
		}

		/// <summary>
		/// Gets the namespace of the wrapped definition.
		/// </summary>
		public virtual string Namespace {
			get { return this.wrappedTypeDef.Namespace; }
		}

		/// <summary>
		/// Gets the namespace declaration of the wrapped definition.
		/// </summary>
		public virtual INamespaceDeclaration NamespaceDeclaration {
			get { return this.wrappedTypeDef.NamespaceDeclaration; }
		}

		/// <summary>
		/// Gets the nested types of the wrapped definition.
		/// </summary>
		public virtual ITypeDefinitionCollection NestedTypes {
			get { return this.wrappedTypeDef.NestedTypes; }
		}

		/// <summary>
		/// Gets the qualified name of the wrapped definition.
		/// </summary>
		public virtual IQualifiedName QualifiedName {
			get { return this.wrappedTypeDef.QualifiedName; }
		}

		/// <summary>
		/// Gets the type arguments of the wrapped definition.
		/// </summary>
		public virtual ITypeReferenceCollection TypeArguments {
			get { return this.wrappedTypeDef.TypeArguments; }
		}

		/// <summary>
		/// Gets the type parameters of the wrapped definition.
		/// </summary>
		public virtual ITypeParameterCollection TypeParameters {
			get { return this.wrappedTypeDef.TypeParameters; }
		}

		#endregion

		/// <summary>
		/// Gets the wrapped type definition.
		/// </summary>
		/// <value>The wrapped <see cref="ITypeDefinition"/>.</value>
		public ITypeDefinition WrappedTypeDefinition {
			get { return this.wrappedTypeDef; }
		}

	}
}
