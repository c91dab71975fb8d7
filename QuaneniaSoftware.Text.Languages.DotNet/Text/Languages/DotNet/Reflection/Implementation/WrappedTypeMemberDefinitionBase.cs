using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{

	/// <summary>
	/// Represents a member definition that wraps an existing <see cref="ITypeMemberDefinition"/>.
	/// </summary>
	internal abstract class WrappedTypeMemberDefinitionBase : ITypeMemberDefinition, ITypeMemberReference, IReflectionDefinition
	{

		// Members
		private ITypeMemberDefinition wrappedMemberDef;

		/// <summary>
		/// Initializes a new instance of the <see cref="WrappedTypeMemberDefinitionBase"/> class.
		/// </summary>
		/// <param name="wrappedMemberDef">The <see cref="ITypeMemberDefinition"/> to wrap.</param>
		/// <exception cref="ArgumentNullException"><paramref name="wrappedMemberDef" /> is a null reference (<strong>Nothing</strong> in Visual Basic).</exception>
		protected WrappedTypeMemberDefinitionBase(ITypeMemberDefinition wrappedMemberDef) {

			// Validate argument
			if (wrappedMemberDef == null)
				throw new ArgumentNullException("wrappedMemberDef");

			// Initialize
			this.wrappedMemberDef = wrappedMemberDef;

		}

		/// <summary>
		/// Gets the access for this type member definition.
		/// </summary>
		/// <value>The access for this type member definition.</value>
		public virtual TypeMemberAccess Access {
			// Every member here forwards to the wrapped definition; derived classes override the
			// ones that change under type argument substitution.
			get {
				return wrappedMemberDef.Access;
			}
		}

		/// <summary>
		/// Gets the declaring type of the member that is the current member.
		/// </summary>
		/// <value>The declaring type of the member that is the current member.</value>
		public virtual ITypeDefinition DeclaringType {
			get {
				return wrappedMemberDef.DeclaringType;
			}
		}

		/// <summary>
		/// Gets the documentation comment for this type member definition.
		/// </summary>
		/// <value>The documentation comment for this type member definition.</value>
		public virtual string DocumentationComment {
			get {
				return wrappedMemberDef.DocumentationComment;
			}
		}

		/// <summary>
		/// Gets the extension type for this type member definition.
		/// </summary>
		/// <value>The extension type for this type member definition.</value>
		public virtual ITypeDefinition ExtensionType {
			get {
				return wrappedMemberDef.ExtensionType;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this type member is abstract.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if this type member is abstract; otherwise, <strong>false</strong>.
		/// </value>
		public virtual bool IsAbstract {
			get {
				return wrappedMemberDef.IsAbstract;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this type member is advanced.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if this type member is advanced; otherwise, <strong>false</strong>.
		/// </value>
		public virtual bool IsAdvanced {
			get {
				return wrappedMemberDef.IsAdvanced;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this type member is asynchronous.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if this type member is asynchronous; otherwise, <strong>false</strong>.
		/// </value>
		public virtual bool IsAsync {
			get {
				return wrappedMemberDef.IsAsync;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this type member is the default.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if this type member is the default; otherwise, <strong>false</strong>.
		/// </value>
		public virtual bool IsDefault {
			get {
				return wrappedMemberDef.IsDefault;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this member is an extension.
		/// </summary>
		/// <value><strong>true</strong> if this member is an extension; otherwise, <strong>false</strong>.</value>
		public virtual bool IsExtension {
			get {
				return wrappedMemberDef.IsExtension;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this type member can be overridden.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if this type member can be overridden; otherwise, <strong>false</strong>.
		/// </value>
		public virtual bool IsFinal {
			get {
				return wrappedMemberDef.IsFinal;
			}
		}

		/// <summary>
		/// Gets whether this member definition is for a generic method.
		/// </summary>
		/// <value><strong>true</strong> if this member definition is for a generic method; otherwise, <strong>false</strong>.</value>
		public virtual bool IsGenericMethod {
			get {
				return wrappedMemberDef.IsGenericMethod;
			}
		}

		/// <summary>
		/// Gets whether this member definition is for a generic method definition.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if this member definition is for a generic method definition; otherwise, <strong>false</strong>.
		/// </value>
		public virtual bool IsGenericMethodDefinition {
			get {
				return wrappedMemberDef.IsGenericMethodDefinition;
			}
		}

		/// <summary>
		/// Gets whether this member is hidden.
		/// </summary>
		/// <value><strong>true</strong> if this member is hidden; otherwise, <strong>false</strong>.</value>
		public virtual bool IsHidden {
			get {
				return wrappedMemberDef.IsHidden;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this member is an implicit default constructor.
		/// </summary>
		/// <value><strong>true</strong> if this member is an implicit default constructor; otherwise, <strong>false</strong>.</value>
		public virtual bool IsImplicitDefaultConstructor {
			get {
				return wrappedMemberDef.IsImplicitDefaultConstructor;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this member is a literal.
		/// </summary>
		/// <value>
		/// <strong>true</strong> if this member is a literal; otherwise, <strong>false</strong>.
		/// </value>
		public virtual bool IsLiteral {
			get {
				return wrappedMemberDef.IsLiteral;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this member is obsolete.
		/// </summary>
		/// <value><strong>true</strong> if this member is obsolete; otherwise, <strong>false</strong>.</value>
		public virtual bool IsObsolete {
			get {
				return wrappedMemberDef.IsObsolete;
			}
		}

		/// <summary>
		/// Gets whether this member is read-only.
		/// </summary>
		/// <value><strong>true</strong> if this member is read-only; otherwise, <strong>false</strong>.</value>
		public virtual bool IsReadOnly {
			get {
				return wrappedMemberDef.IsReadOnly;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this member is static.
		/// </summary>
		/// <value><strong>true</strong> if this member is static; otherwise, <strong>false</strong>.</value>
		public virtual bool IsStatic {
			get {
				return wrappedMemberDef.IsStatic;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this member is virtual.
		/// </summary>
		/// <value><strong>true</strong> if this member is virtual; otherwise, <strong>false</strong>.</value>
		public virtual bool IsVirtual {
			get {
				return wrappedMemberDef.IsVirtual;
			}
		}

		/// <summary>
		/// Gets a flag indicating whether this member is write-only.
		/// </summary>
		/// <value><strong>true</strong> if this member is write-only; otherwise, <strong>false</strong>.</value>
		public virtual bool IsWriteOnly {
			get {
				return wrappedMemberDef.IsWriteOnly;
			}
		}

		/// <summary>
		/// Gets the kind of this type member definition.
		/// </summary>
		/// <value>The kind of this type member definition.</value>
		public virtual TypeMemberDefinitionKind Kind {
			get {
				return wrappedMemberDef.Kind;
			}
		}

		/// <summary>
		/// Gets the name of this member.
		/// </summary>
		/// <value>The name of this member.</value>
		public virtual string Name {
			get {
				return wrappedMemberDef.Name;
			}
		}

		/// <summary>
		/// Gets the parameters for method declarations like constructors, methods, and operators.
		/// </summary>
		/// <value>The parameters for method declarations.</value>
		public virtual IParameterDefinitionCollection Parameters {
			get {
				return wrappedMemberDef.Parameters;
			}
		}

		/// <summary>
		/// Gets a reference to the declared type of this member.
		/// </summary>
		/// <value>A reference to the declared type of this member or null if there isn't one.</value>
		public virtual ITypeReference ReturnType {
			get {
				return wrappedMemberDef.ReturnType;
			}
		}

		/// <summary>
		/// Gets the type arguments for this.
		/// </summary>
		/// <value>The type arguments for this.</value>
		public virtual ITypeReferenceCollection TypeArguments {
			get {
				return wrappedMemberDef.TypeArguments;
			}
		}

		/// <summary>
		/// Gets the type parameters for this.
		/// </summary>
		/// <value>The type parameters for this.</value>
		public virtual ITypeParameterCollection TypeParameters {
			get {
				return wrappedMemberDef.TypeParameters;
			}
		}

		/// <summary>
		/// Gets the wrapped type member definition.
		/// </summary>
		/// <value>The wrapped type member definition.</value>
		public ITypeMemberDefinition WrappedTypeMemberDefinition {
			get {
				return wrappedMemberDef;
			}
		}

	}

}
