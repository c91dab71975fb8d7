using System;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// The type's kind, access and modifiers are packed into one Flags field, which the Is*
	/// properties, Access and Kind decode. The virtual members describe a plain type with no array
	/// rank, element type or type arguments, for subclasses to override.
	/// </summary>
	internal abstract class TypeBase : ITypeReference {
		internal TypeBase.Flags flags;

		[Flags]
		internal enum Flags {
			/// <summary>
			/// The five kind bits 0x001 to 0x010 sit under TypeDefinitionKindMask 0x01F. A type
			/// should carry exactly one of them, because Kind maps none, or any mix, to Unknown.
			/// </summary>
			None =      		0x000,
			IsClass = 			0x001,
			IsDelegate = 		0x002,
			IsEnumeration = 	0x004,
			IsInterface = 		0x008,
			IsStructure = 		0x010,
			TypeDefinitionKindMask = 0x01F,
			/// <summary>
			/// The access values are not independent bits. IsFamilyOrAssembly is both IsAssembly
			/// and IsFamily set, so only one access value should be stored.
			/// </summary>
			IsPrivate =			0x020,
			IsAssembly =		0x040,
			IsFamily =			0x080,
			IsFamilyOrAssembly = 0x0C0,		// Make sure this is the same value as IsAssembly | IsFamily
			IsPublic =			0x400,
			/// <summary>
			/// 0x020 | 0x0C0 | 0x400 = 0x4E0, which covers every bit any access value uses.
			/// </summary>
			AccessMask = 		(IsPrivate | IsFamilyOrAssembly | IsPublic),
			IsAbstract = 		0x1000,
			IsAdvanced =		0x2000,
			IsExtension =		0x4000,
			IsGenericType =		0x8000,
			IsGenericTypeDefinition =	0x10000,
			IsHidden = 			0x20000,
			IsObsolete = 		0x40000,
			IsSealed =			0x80000,
			IsStandardModule = 	0x100000
		}

		#region ITypeReference Members

		/// <summary>
		/// Gets an abstraction of access for the type.
		/// </summary>
		/// <value>A <see cref="TypeAccess"/> value.</value>
		public TypeAccess Access {
			get {
				// The switch matches the whole masked value. For example, flags 0x4001 (class plus
				// extension) masked with 0x4E0 give 0 and read as Assembly. A value of 0x0C0 gives
				// FamilyOrAssembly, not Family. IsAssembly alone has no case of its own. It reads
				// as Assembly, as do no access bits or a mix such as Private with Public.
				switch (this.flags & TypeBase.Flags.AccessMask) {
					case Flags.IsPublic:
						return TypeAccess.Public;
					case Flags.IsFamilyOrAssembly:
						return TypeAccess.FamilyOrAssembly;
					case Flags.IsFamily:
						return TypeAccess.Family;
					case Flags.IsPrivate:
						return TypeAccess.Private;
					default:
						return TypeAccess.Assembly;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating the array rank, or 0 if the <see cref="ITypeReference"/> does not represent an array type.
		/// </summary>
		/// <value>An <see cref="Int32"/> value indicate the array rank, or 0 if the <see cref="ITypeReference"/> does not represent an array type.</value>
		public virtual int ArrayRank {
			get {
				// 0 marks a type that is not an array. Array subclasses override this.
				return 0;
			}
		}

		/// <summary>
		/// Gets an <see cref="IAssemblyName"/> reference to the name of the assembly that the type is defined in or <see langword="null"/> if the <see cref="ITypeReference"/> is a generic type reference.
		/// </summary>
		/// <value>An <see cref="IAssemblyName"/> reference to the name of the assembly that the type is defined in or <see langword="null"/> if the <see cref="ITypeReference"/> is a generic type reference.</value>
		public virtual IAssemblyName AssemblyName {
			get {
				// This base reports no defining assembly. Subclasses that know the assembly
				// override it.
				return null;
			}
		}

		/// <summary>
		/// Gets an <see cref="ITypeDefinition"/> reference that represents the type of an element in the collection if the <see cref="ITypeReference"/> instance is an array; otherwise, <see langword="null"/>.
		/// </summary>
		/// <value>An <see cref="ITypeDefinition"/> reference that represents the type of an element in the collection if the <see cref="ITypeReference"/> instance is an array; otherwise, <see langword="null"/>.</value>
		public virtual ITypeDefinition ElementType {
			get {
				return null;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the class is declared abstract.
		/// </summary>
		/// <value>
		/// <c>true</c> if the class is declared abstract; otherwise, <c>false</c>.
		/// </value>
		public bool IsAbstract {
			get {
				// Each flag here is a single bit, so this test is the same as a nonzero check.
				// Other bits set in flags never change the result.
				return((this.flags & TypeBase.Flags.IsAbstract) == TypeBase.Flags.IsAbstract);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the member is considered advanced, requiring that the user specify a setting to explicitly show the member.
		/// </summary>
		/// <value>
		/// <c>true</c> if the member is considered advanced, requiring that the user specify a setting to explicitly show the member; otherwise, <c>false</c>.
		/// </value>
		public bool IsAdvanced {
			get {
				return((this.flags & TypeBase.Flags.IsAdvanced) == TypeBase.Flags.IsAdvanced);
			}
		}

		/// <summary>
		/// Gets whether the type is an array type.
		/// </summary>
		/// <value>A <see cref="Boolean"/> value indicating whether the type is an array type.</value>
		public virtual bool IsArray {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets whether the type is passed by reference.
		/// </summary>
		/// <value>A <see cref="Boolean"/> value indicating whether the type is passed by reference.</value>
		public virtual bool IsByReference {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the member is an extension member.
		/// </summary>
		/// <value>
		/// <c>true</c> if the member is an extension member; otherwise, <c>false</c>.
		/// </value>
		public bool IsExtension {
			get {
				return((this.flags & TypeBase.Flags.IsExtension) == TypeBase.Flags.IsExtension);
			}
		}

		/// <summary>
		/// Gets whether the type is a constructed generic type.
		/// </summary>
		/// <value>A <see cref="Boolean"/> value indicating whether the type is a constructed generic type.</value>
		public bool IsGenericType {
			get {
				return((this.flags & TypeBase.Flags.IsGenericType) == TypeBase.Flags.IsGenericType);
			}
		}

		/// <summary>
		/// Gets whether the type is a generic type definition.
		/// </summary>
		/// <value>A <see cref="Boolean"/> value indicating whether the type is a generic type definition.</value>
		public bool IsGenericTypeDefinition {
			get {
				return((this.flags & TypeBase.Flags.IsGenericTypeDefinition) == TypeBase.Flags.IsGenericTypeDefinition);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the member is hidden.
		/// </summary>
		/// <value>
		/// <c>true</c> if the member is hidden; otherwise, <c>false</c>.
		/// </value>
		public bool IsHidden {
			get {
				return((this.flags & TypeBase.Flags.IsHidden) == TypeBase.Flags.IsHidden);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the member is obsolete.
		/// </summary>
		/// <value>
		/// <c>true</c> if the member is obsolete; otherwise, <c>false</c>.
		/// </value>
		public bool IsObsolete {
			get {
				return((this.flags & TypeBase.Flags.IsObsolete) == TypeBase.Flags.IsObsolete);
			}
		}

		/// <summary>
		/// Gets whether the type is a pointer.
		/// </summary>
		/// <value>A <see cref="Boolean"/> value indicating whether the type is a pointer.</value>
		public virtual bool IsPointer {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the class is declared sealed.
		/// </summary>
		/// <value>
		/// <c>true</c> if the class is declared sealed; otherwise, <c>false</c>.
		/// </value>
		public bool IsSealed {
			get {
				return((this.flags & TypeBase.Flags.IsSealed) == TypeBase.Flags.IsSealed);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the class is declared a standard module.
		/// </summary>
		/// <value>
		/// <c>true</c> if the class is declared a standard module; otherwise, <c>false</c>.
		/// </value>
		public bool IsStandardModule {
			get {
				return((this.flags & TypeBase.Flags.IsStandardModule) == TypeBase.Flags.IsStandardModule);
			}
		}

		/// <summary>
		/// Gets whether the type is a <see cref="ITypeDefinition"/> type.
		/// </summary>
		/// <value>A <see cref="Boolean"/> value indicating whether the type is a <see cref="ITypeDefinition"/> type.</value>
		public virtual bool IsTypeDefinition {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets whether the type is a <see cref="ITypeParameter"/> type.
		/// </summary>
		/// <value>A <see cref="Boolean"/> value indicating whether the type is a <see cref="ITypeParameter"/> type.</value>
		public virtual bool IsTypeParameter {
			get {
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating the type of type represented.
		/// </summary>
		/// <value>A <see cref="TypeDefinitionKind"/> value.</value>
		public TypeDefinitionKind Kind {
			get {
				// Only a masked value equal to exactly one kind bit maps to a kind. For example,
				// 0x003 (class and delegate) gives Unknown.
				switch (this.flags & TypeBase.Flags.TypeDefinitionKindMask) {
					case Flags.IsClass:
						return TypeDefinitionKind.Class;
					case Flags.IsDelegate:
						return TypeDefinitionKind.Delegate;
					case Flags.IsEnumeration:
						return TypeDefinitionKind.Enumeration;
					case Flags.IsInterface:
						return TypeDefinitionKind.Interface;
					case Flags.IsStructure:
						return TypeDefinitionKind.Structure;
					default:
						return TypeDefinitionKind.Unknown;
				}
			}
		}

		/// <summary>
		/// Gets a <see cref="ITypeReferenceCollection"/> that contains all of the type references in the constructed generic type.
		/// </summary>
		/// <value>A <see cref="ITypeReferenceCollection"/> that contains all of the type references in the constructed generic type.</value>
		public virtual ITypeReferenceCollection TypeArguments {
			get {
				// A shared empty collection is returned rather than null, so callers can enumerate
				// it without a null check.
				return TypeReferenceCollection.Empty;
			}
		}

		#endregion ITypeReference Members

		/// <summary>
		/// Gets the name of the member as it was declared.
		/// </summary>
		/// <value>A <see cref="String"/> containing the name of the member as it was declared.</value>
		public abstract string Name { get; }

		/// <summary>
		/// Gets the qualified name for the type.
		/// </summary>
		/// <value>An <see cref="IQualifiedName"/> representing the fully qualified name for the type.</value>
		public abstract IQualifiedName QualifiedName { get; }
	}
}
