using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// The base class of the loaded type member definitions (constructors, events, fields, methods,
	/// operators and properties); the loaders and the serializer set its fields directly.
	/// </summary>
	internal abstract class TypeMemberDefinitionBase : ITypeMemberDefinition {

		/// <summary>
		/// The kind bits 0x01 to 0x20 sit under KindMask; one of them is set per member. The access
		/// values sit under AccessMask (0x3C0) and are ordered from least to most visible, so the
		/// numerically smaller of two access values is the more restrictive one.
		/// IsFamilyOrAssembly is IsAssembly and IsFamily together.
		/// </summary>
		[Flags]
		internal enum Flags {
			None = 0x0,
			IsConstructor = 0x1,
			IsEvent = 0x2,
			IsField = 0x4,
			IsMethod = 0x8,
			IsOperator = 0x10,
			IsProperty = 0x20,
			KindMask = 0x3F,
			IsPrivate = 0x40,
			IsAssembly = 0x80,
			IsFamily = 0x100,
			IsFamilyOrAssembly = 0x180,
			IsPublic = 0x200,
			AccessMask = 0x3C0,
			IsAbstract = 0x400,
			IsAdvanced = 0x800,
			IsAsync = 0x1000,
			IsDefault = 0x2000,
			IsExtension = 0x4000,
			IsFinal = 0x8000,
			IsGenericMethod = 0x10000,
			IsGenericMethodDefinition = 0x20000,
			IsHidden = 0x40000,
			IsLiteral = 0x80000,
			IsObsolete = 0x100000,
			IsReadOnly = 0x200000,
			IsStatic = 0x400000,
			IsVirtual = 0x800000,
			IsWriteOnly = 0x1000000,
			/// <summary>
			/// The get accessor has a more restrictive access than the property; the access is
			/// held in the PropertyAccessorIs values.
			/// </summary>
			PropertyGetAccessorAccessChange = 0x2000000,
			/// <summary>
			/// The set accessor has a more restrictive access than the property.
			/// </summary>
			PropertySetAccessorAccessChange = 0x4000000,
			PropertyAccessorIsPrivate = 0x8000000,
			PropertyAccessorIsAssembly = 0x10000000,
			PropertyAccessorIsFamily = 0x20000000,
			PropertyAccessorIsFamilyOrAssembly = 0x30000000,
		}

		internal ITypeDefinition declaringType;
		internal string documentationComment;
		internal Flags flags;
		internal string name;

		#region ITypeMemberDefinition Members

		/// <summary>
		/// Gets the access of the member.
		/// </summary>
		/// <value>A <see cref="TypeMemberAccess"/> value.</value>
		public TypeMemberAccess Access {
			get {
				switch (this.flags & Flags.AccessMask) {
					case Flags.IsPublic:
						return TypeMemberAccess.Public;
					case Flags.IsFamilyOrAssembly:
						return TypeMemberAccess.FamilyOrAssembly;
					case Flags.IsFamily:
						return TypeMemberAccess.Family;
					case Flags.IsAssembly:
						return TypeMemberAccess.Assembly;
					default:
						return TypeMemberAccess.Private;
				}
			}
		}

		/// <summary>
		/// Gets the type that declares the member.
		/// </summary>
		/// <value>The declaring <see cref="ITypeDefinition"/>.</value>
		public ITypeDefinition DeclaringType {
			get { return this.declaringType; }
		}

		/// <summary>
		/// Gets the documentation comment of the member, if it was declared in source.
		/// </summary>
		/// <value>The documentation comment.</value>
		public string DocumentationComment {
			get { return this.documentationComment; }
		}

		/// <summary>
		/// Gets the type an extension method extends, the type of its first parameter.
		/// </summary>
		/// <value>The extended <see cref="ITypeDefinition"/>, or <c>null</c> if the member is not an extension method.</value>
		public ITypeDefinition ExtensionType {
			get {
				if (this.IsExtension) {
					IParameterDefinitionCollection parameters = this.Parameters;
					if ((parameters != null) && (parameters.Count > 0))
						return parameters[0].Type as ITypeDefinition;
				}
				return null;
			}
		}

		/// <summary>Gets whether the member is abstract.</summary>
		public bool IsAbstract {
			get { return ((this.flags & Flags.IsAbstract) == Flags.IsAbstract); }
		}

		/// <summary>Gets whether the member is hidden from normal member lists.</summary>
		public bool IsAdvanced {
			get { return ((this.flags & Flags.IsAdvanced) == Flags.IsAdvanced); }
		}

		/// <summary>Gets whether the member is asynchronous.</summary>
		public bool IsAsync {
			get { return ((this.flags & Flags.IsAsync) == Flags.IsAsync); }
		}

		/// <summary>Gets whether the member is the default member (indexer) of its type.</summary>
		public bool IsDefault {
			get { return ((this.flags & Flags.IsDefault) == Flags.IsDefault); }
		}

		/// <summary>Gets whether the member is an extension method.</summary>
		public bool IsExtension {
			get { return ((this.flags & Flags.IsExtension) == Flags.IsExtension); }
		}

		/// <summary>Gets whether the member is final (sealed).</summary>
		public bool IsFinal {
			get { return ((this.flags & Flags.IsFinal) == Flags.IsFinal); }
		}

		/// <summary>Gets whether the member is a generic method.</summary>
		public bool IsGenericMethod {
			get { return ((this.flags & Flags.IsGenericMethod) == Flags.IsGenericMethod); }
		}

		/// <summary>Gets whether the member is a generic method definition (not constructed).</summary>
		public virtual bool IsGenericMethodDefinition {
			get { return ((this.flags & Flags.IsGenericMethodDefinition) == Flags.IsGenericMethodDefinition); }
		}

		/// <summary>Gets whether the member is hidden from member lists.</summary>
		public bool IsHidden {
			get { return ((this.flags & Flags.IsHidden) == Flags.IsHidden); }
		}

		/// <summary>Gets whether the member is the implicit default constructor of a type that declares none.</summary>
		public virtual bool IsImplicitDefaultConstructor {
			get { return false; }
		}

		/// <summary>Gets whether the member is a constant.</summary>
		public bool IsLiteral {
			get { return ((this.flags & Flags.IsLiteral) == Flags.IsLiteral); }
		}

		/// <summary>Gets whether the member is obsolete.</summary>
		public bool IsObsolete {
			get { return ((this.flags & Flags.IsObsolete) == Flags.IsObsolete); }
		}

		/// <summary>Gets whether the member is read-only.</summary>
		public bool IsReadOnly {
			get { return ((this.flags & Flags.IsReadOnly) == Flags.IsReadOnly); }
		}

		/// <summary>Gets whether the member is static.</summary>
		public bool IsStatic {
			get { return ((this.flags & Flags.IsStatic) == Flags.IsStatic); }
		}

		/// <summary>Gets whether the member is virtual.</summary>
		public bool IsVirtual {
			get { return ((this.flags & Flags.IsVirtual) == Flags.IsVirtual); }
		}

		/// <summary>Gets whether the member is write-only.</summary>
		public bool IsWriteOnly {
			get { return ((this.flags & Flags.IsWriteOnly) == Flags.IsWriteOnly); }
		}

		/// <summary>
		/// Gets the kind of the member.
		/// </summary>
		/// <value>A <see cref="TypeMemberDefinitionKind"/> value.</value>
		public TypeMemberDefinitionKind Kind {
			get {
				switch (this.flags & Flags.KindMask) {
					case Flags.IsConstructor:
						return TypeMemberDefinitionKind.Constructor;
					case Flags.IsEvent:
						return TypeMemberDefinitionKind.Event;
					case Flags.IsField:
						return TypeMemberDefinitionKind.Field;
					case Flags.IsOperator:
						return TypeMemberDefinitionKind.Operator;
					case Flags.IsProperty:
						return TypeMemberDefinitionKind.Property;
					default:
						return TypeMemberDefinitionKind.Method;
				}
			}
		}

		/// <summary>
		/// Gets the name of the member.
		/// </summary>
		/// <value>The name of the member.</value>
		public string Name {
			get { return this.name; }
		}

		/// <summary>
		/// Gets the parameters of the member.
		/// </summary>
		/// <value>The parameters; empty for members without any.</value>
		public virtual IParameterDefinitionCollection Parameters {
			get { return ParameterDefinitionCollection.Empty; }
		}

		/// <summary>
		/// Gets the return type of the member.
		/// </summary>
		/// <value>The return type, or <c>null</c> for none.</value>
		public virtual ITypeReference ReturnType {
			get { return null; }
		}

		/// <summary>
		/// Gets the type arguments of a constructed generic method.
		/// </summary>
		/// <value>The type arguments; empty for a loaded definition.</value>
		public virtual ITypeReferenceCollection TypeArguments {
			get { return TypeReferenceCollection.Empty; }
		}

		/// <summary>
		/// Gets the type parameters of a generic method.
		/// </summary>
		/// <value>The type parameters; empty for a non-generic member.</value>
		public virtual ITypeParameterCollection TypeParameters {
			get { return TypeParameterCollection.Empty; }
		}

		#endregion

		/// <summary>
		/// Returns a <see cref="String"/> that represents this instance.
		/// </summary>
		/// <returns>The kind and name, e.g. "Method[Name=ToString]".</returns>
		public override string ToString() {
			return this.Kind + "[Name=" + this.name + "]";
		}

	}
}
